/*
 * Plain data shapes with no behaviour, read and written as JSON through Newtonsoft.Json, whose
 * default naming uses the lowercase property names as keys. Request and Response carry a state
 * change for one order item. KdsConfigResponse wraps Data, which holds the queue groups and the
 * terminals with their predicates. KitchenOrderData links each order and item to per-terminal
 * KVSAction entries. The only shared state is the static Config.Instance.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Brarovo.Front.Api.KDSBalancerPlugin
{
	public class Request
	{
		public string terminal { get; set; }
		public Guid orderId { get; set; }
		public Guid itemId { get; set; }
		public int state { get; set; }
		/// <summary>
		/// Nullable, so an omitted count stays null and is distinct from zero.
		/// </summary>
		public int? count { get; set; }
	}

	public class Response
	{
		public bool error { get; set; }
		public string message { get; set; }
	}

	public class KitchenOrderData
	{
		public List<KVSAction> actions { get; set; }
		public List<KitchenOrderItemData> items { get; set; }
		public int state { get; set; }
		public KitchenOrderAdditionalData queue { get; set; }
		public string hash { get; set; }
		public List<DeletedItemState> deleted_items { get; set; }
		public bool deleted { get; set; }
		public bool paid { get; set; }
		/// <summary>
		/// The Api prefix is needed because, inside this namespace, a bare Data would bind to the
		/// Data class below instead of the orders namespace.
		/// </summary>
		public Api.Data.Orders.OrderStatus order_state { get; set; }
	}

	public class KitcheOrderStateData
	{
		public List<StateHistory> states { get; set; }
		public List<ItemStateDate> item_states { get; set; }
	}

	public class DeletedItemState
	{
		public Guid id { get; set; }
		public int state { get; set; }
	}

	public class ItemStateDate
	{
		public Guid id { get; set; }
		public List<StateHistory> states { get; set; }
		public Guid productId { get; set; }
		public decimal productQty { get; set; }
		/// <summary>
		/// Typed as object, so any JSON value fits: primitives arrive as .NET values, while objects
		/// and arrays arrive as Newtonsoft tokens.
		/// </summary>
		public object name { get; set; }
	}

    public class KitchenOrderItemData
    {
        public Guid id { get; set; }
        public List<KVSAction> actions { get; set; }
        public Guid? parentItemId { get; set; }
        /// <summary>
        /// JsonIgnore keeps this out of both serialization and deserialization, so it is null on
        /// any freshly deserialized item.
        /// </summary>
        [JsonIgnore] public object item { get; set; }
        public bool deleted { get; set; }
    }

	/// <summary>
	/// Same three properties as MainItemsPredicate, but a separate type, so the two lists in
	/// Terminal are not interchangeable.
	/// </summary>
	public class AdjacentItemsPredicate
	{
	   public string productionPlaceCode { get; set; }
	   public string preparationStatusCode { get; set; }
	   public string bumpToStatusCode { get; set; }
	}

	public class Data
	{
		public List<QueueGroup> queueGroups { get; set; }
		public List<Terminal> terminals { get; set; }
	}

	public class MainItemsPredicate
	{
		public string productionPlaceCode { get; set; }
		public string preparationStatusCode { get; set; }
		public string bumpToStatusCode { get; set; }
	}

	public class OrdersPredicate
	{
		public List<string> showOrderTypes { get; set; }
		public List<int> showQueueCodes { get; set; }
		public List<string> showSourceCodes { get; set; }
		public List<string> showStatuses { get; set; }
		public string bumpToStatusCode { get; set; }
	}

	public class Queue
	{
		public string id { get; set; }
		public int code { get; set; }
		public string name { get; set; }
		public bool isActive { get; set; }
		public List<string> restrictedProductionPlaces { get; set; }
	}

	public class QueueGroup
	{
		public string id { get; set; }
		public int code { get; set; }
		public string name { get; set; }
		public int priority { get; set; }
		public List<string> sources { get; set; }
		public List<Queue> queues { get; set; }
	}

	public class KdsConfigResponse
	{
		public bool error { get; set; }
		public bool warning { get; set; }
		public Data data { get; set; }
		public bool formValidationError { get; set; }
	}

	public class Terminal
	{
		public string id { get; set; }
		public string code { get; set; }
		public string name { get; set; }
		public string viewMode { get; set; }
		public bool isActive { get; set; }
		public bool bumpUnpaidOrders { get; set; }
		public OrdersPredicate ordersPredicate { get; set; }
		public List<MainItemsPredicate> mainItemsPredicates { get; set; }
		public bool showEmptyOrders { get; set; }
		public List<AdjacentItemsPredicate> adjacentItemsPredicates { get; set; }
		public List<string> backupTerminalCodes { get; set; }
		/// <summary>
		/// Holds one of the PrintingStatus constants at the end of this file.
		/// </summary>
		public int printingStatus { get; set; }
		/// <summary>
		/// Null when no section is set.
		/// </summary>
		public Guid? printingSection { get; set; }
		public List<Guid> printedDeleteItems { get; set; }
		public bool changeQueueStatus { get; set; }
		public bool showOrderSource { get; set; }
		public List<string> orderSourceToShow { get; set; }
		public bool showOrderType { get; set; }
		public bool showOrderSection { get; set; }
		public bool showOrderItemPackingType { get; set; }
		public bool showQueueCode { get; set; }
		public bool showNonRevenuePayments { get; set; }
		public bool showCancelledOrders { get; set; }
		public bool bumpAllMultiOrders { get; set; }

		public string TerminalMode { get; set; }
		public List<PaymentSettings> DisplayOrdersByPayment { get; set; }

		// Хранит id печатных форм связанных с заказом
		public Dictionary<Guid, string> printedKitchenOrders = new Dictionary<Guid, string>();
		/// <summary>
		/// Like printedKitchenOrders, a public field rather than a property, which Newtonsoft still
		/// serializes; both start empty but can become null if the JSON gives null.
		/// </summary>
		public List<Guid> order_ids = new List<Guid>();
	}

	public class PaymentSettings
	{
		public Guid PaymentTypeId { get; set; }
		public string ViewMode { get; set; }
	}

	public enum KVSAccessLevel
    {
        /// <summary>
        /// Without explicit values, View is 0 and Bump is 1, which is the number Newtonsoft writes
        /// unless a string enum converter is configured.
        /// </summary>
        View, Bump
    }

	public class TerminalStatusRequest
    {
		public string code { get; set; }
		public bool active { get; set; }
    }

	/// <summary>
	/// The loaded KDS setup: the cloud's data, or config.json. Instance is static, so it is written
	/// neither to config.json nor into an order's hash.
	/// </summary>
	public class Config : Data
	{
		public static Config Instance { get; set; }
	}

	public class KVSAction
	{
		public string terminalCode { get; set; }
		/// <summary>
		/// Despite its name, this holds a whole PredicateResolution; the KVSAccessLevel itself sits
		/// in its action property.
		/// </summary>
		public PredicateResolution accessLevel { get; set; }
	}

	public class PredicateResolution
	{
		public KVSAccessLevel action { get; set; }
		/// <summary>
		/// An int here, whereas the predicate classes store bumpToStatusCode as a string.
		/// </summary>
		public int? bumpToStatusCode { get; set; }
		public string viewMode { get; set; }
	}

	public class StateHistory
	{
		/// <summary>
		/// Nullable, so an entry can record a change by terminal and time without a state value.
		/// </summary>
		public int? state { get; set; }
		public DateTime changed { get; set; }
		public string terminal { get; set; }
	}

	public class KitchenOrderAdditionalData
	{
		public int group_code { get; set; }
		public int queue_code { get; set; }
	}

	/// <summary>
	/// The values of Terminal.printingStatus.
	/// </summary>
	public static class PrintingStatus
	{
		/// <summary>
		/// Being const, these values are copied into any code that uses them at compile time.
		/// </summary>
		public const int none = 0;
		public const int specification_grill = 1;
		public const int pick_list = 2;
	}
}
