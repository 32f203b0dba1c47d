/*
 * Holds the single settings kind VAT = 1. It is marked obsolete, so each use raises a compiler
 * warning pointing to OrganizationSettingsParameters.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

#pragma warning disable 1591

namespace galveRio.PublicApi.Contracts.Organizations
{
	/// <summary>
	/// Тип настроек организации
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	[Obsolete("Use 'OrganizationSettingsParameters' instead")]
	public enum OrganizationSettingsType
	{
		[EnumMember]
		VAT = 1
	}
}
