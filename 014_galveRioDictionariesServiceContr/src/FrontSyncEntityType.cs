/*
 * Data-contract enum listing the entity kinds that front sync messages can name.
 */
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front
{
	[DataContract]
	public enum FrontSyncEntityType
	{
		[EnumMember]
		DeliveryOrders
	}
}
