/*
 * Bundles one filter per webhook kind: delivery orders, table orders, reserves, and three
 * WebHookShortFilter slots for stop-list updates, personal shifts and nomenclature updates. Every
 * slot is optional and stored as given, so a null slot carries no filter for that kind.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration.WebHooksFilters
{
	[DataContract]
	public class WebHooksFilter
	{
		/// <summary>
		/// The last three parameters share one type, so swapping stopListUpdateFilter,
		/// personalShiftFilter or nomenclatureUpdateFilter at a call site compiles without error;
		/// named arguments guard against that.
		/// </summary>
		public WebHooksFilter(DeliveryOrderWebHooksFilter deliveryOrderFilter,
			TableOrderWebHookFilter tableOrderFilter,
			ReserveWebHookFilter reserveFilter,
			WebHookShortFilter stopListUpdateFilter, WebHookShortFilter personalShiftFilter,
			WebHookShortFilter nomenclatureUpdateFilter)
		{
			DeliveryOrderFilter = deliveryOrderFilter;
			TableOrderFilter = tableOrderFilter;
			ReserveFilter = reserveFilter;
			StopListUpdateFilter = stopListUpdateFilter;
			PersonalShiftFilter = personalShiftFilter;
			NomenclatureUpdateFilter = nomenclatureUpdateFilter;
		}

		[DataMember(IsRequired = false)]
		public DeliveryOrderWebHooksFilter DeliveryOrderFilter { get; }

		[DataMember(IsRequired = false)]
		public TableOrderWebHookFilter TableOrderFilter { get; }

		[DataMember(IsRequired = false)]
		public ReserveWebHookFilter ReserveFilter { get; }

		[DataMember(IsRequired = false)]
		public WebHookShortFilter StopListUpdateFilter { get; }

		[DataMember(IsRequired = false)]
		public WebHookShortFilter PersonalShiftFilter { get; }

		[DataMember(IsRequired = false)]
		public WebHookShortFilter NomenclatureUpdateFilter { get; }
	}
}
