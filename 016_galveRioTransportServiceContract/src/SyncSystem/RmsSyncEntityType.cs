/*
 * Rms entity kinds used in event subscriptions and update start points, written to JSON by name.
 * Members take implicit values starting at 0 (PaymentTypes). Inserting a member shifts the numbers
 * of all later members for any numeric serializer, while JSON by name is unaffected.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.TransportService.Contracts.SyncSystem
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum RmsSyncEntityType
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
		ProductItemCategories,

		/// <summary>
		/// The last member, with implicit value 24.
		/// </summary>
		[EnumMember]
		TerminalsStatus
	}
}
