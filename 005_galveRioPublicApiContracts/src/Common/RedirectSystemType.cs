/*
 * Two redirect targets, 0 and 1; without a string converter, JSON carries numbers.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Common
{
	[DataContract]
	public enum RedirectSystemType
	{
		[EnumMember]
		Card = 0,
		[EnumMember]
		Web = 1
	}
}
