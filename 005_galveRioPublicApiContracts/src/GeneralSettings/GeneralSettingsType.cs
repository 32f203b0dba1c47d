/*
 * Kinds of general settings, numbered from 1; CloudCCEdit carries HideFromDocumentation and Drafts
 * does not.
 */
using galveRio.Common.Contracts.Attributes;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace galveRio.PublicApi.Contracts.GeneralSettings
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum GeneralSettingsType
	{
		[EnumMember]
		Drafts = 1,

		[HideFromDocumentation]
		[EnumMember]
		CloudCCEdit = 2,
	}
}
