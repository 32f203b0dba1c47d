/*
 * Names the syncable tables for Newtonsoft.Json, which writes each member as its name, and for
 * data contracts, which use the EnumMember names. No member has an explicit value, so each takes
 * its declaration position, from PaymentTypes = 0 to TerminalsStatus = 27.
 */
#pragma warning disable 1591

namespace galveRio.PublicApi.Contracts.Internal.Sync
{
	using System.Runtime.Serialization;

	/// <summary>
	/// Identificators of syncable tables
	/// </summary>
	[DataContract]
	[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
	public enum SyncEntityType
	{
		[EnumMember]
		PaymentTypes,

		[EnumMember]
		Discounts,

		[EnumMember]
		Regions,

		[EnumMember]
		Cities,

		[EnumMember]
		Streets,

		[EnumMember]
		Employees,

		[EnumMember]
		Nomenclature,

		[EnumMember]
		OrderTypes,

		[EnumMember]
		DeliveryRestrictions,

		[EnumMember]
		MarketingSources,

		[EnumMember]
		RemovalTypes,

		[EnumMember]
		Corporation,

		[EnumMember]
		CafeSetup,

		[EnumMember]
		DeliverySettings,

		[EnumMember]
		RestaurantSections,

		[EnumMember]
		DeliveryConfirmationSettings,

		[EnumMember]
		DeliveryOrders,

		[EnumMember]
		TerminalGroups,

		[EnumMember]
		BraratroCard51Settings,

		[EnumMember]
		ProductCategories,

		[EnumMember]
		CancelCauses,

		[EnumMember]
		TipsTypes,

		[EnumMember]
		Tables,

		[EnumMember]
		SectionSchemas,

		[EnumMember]
		Rides,

		[EnumMember]
		ProductItemCategories,

		[EnumMember]
		KitchenOrders,

		/// <summary>
		/// Last implicit value, 27. A member appended after it gets 28 and leaves earlier values
		/// unchanged, while one inserted above shifts every later number.
		/// </summary>
		[EnumMember]
		TerminalsStatus
	}
}
