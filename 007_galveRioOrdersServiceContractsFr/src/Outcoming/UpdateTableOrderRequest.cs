/*
 * Carries a table order's full state for an update. The constructor hands the fields shared by all
 * orders, including the braratroCard5 data, to UpdateOrderBaseRequest and keeps the table-specific
 * ones here. Of those, only tableIds is null-checked. TableIds, Customer, Phone and WhenCreated
 * keep public setters and can be replaced after construction; the other properties here are
 * read-only.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;
using galveRio.OrdersService.Contracts.Front.Outcoming.Common;
using galveRio.OrdersService.Contracts.Front.Outcoming.Order;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
	/// <summary>
	/// Данные для обновления табличного заказа
	/// </summary>
	[DataContract]
	public class UpdateTableOrderRequest : UpdateOrderBaseRequest
	{
		/// <summary>
		/// Parameters from tips onward default to null, so callers can leave them out and the
		/// matching properties stay null.
		/// </summary>
		public UpdateTableOrderRequest(Guid id, Guid externalId, Guid[] tableIds, decimal sum, int number, string sourceKey,
			OrderStatus status, DateTime? whenBillPrinted, DateTime? whenClosed, Conception conception, GuestsInfo guests,
			OrderItem[] items, OrderCombo[] combos, PaymentItem[] payments, DiscountItem[] discounts, OrderType orderType,
			long timestamp, int frontRevision, TerminalGroup terminalGroup, RegularCustomer customer, string phone,
			TipsPaymentItem[] tips = null, decimal? processedPaymentsSum = null, Guid? stornedOrderId = null,
			DateTime? whenCreated = null, Employee waiter = null, string tabName = null,
			SplitOrderBetweenCashRegisters? splitOrderBetweenCashRegisters = null,
			BraratroCard5Info braratroCard5Info = null,
			PriceCategory priceCategory = null)
			: base(id, sum, number, sourceKey, status, whenBillPrinted, whenClosed, conception, guests,
				items, combos, payments, discounts, orderType, timestamp, frontRevision,
				terminalGroup, processedPaymentsSum, stornedOrderId, braratroCard5Info)
		{
			ExternalId = externalId;
			// A null tableIds throws ArgumentNullException, but an empty array is accepted.
			TableIds = tableIds ?? throw new ArgumentNullException(nameof(tableIds));
			// Customer may be null, which matches its IsRequired = false contract.
			Customer = customer;
			Phone = phone;
			Tips = tips;
			WhenCreated = whenCreated;
			Waiter = waiter;
			TabName = tabName;
			SplitOrderBetweenCashRegisters = splitOrderBetweenCashRegisters;
			PriceCategory = priceCategory;
		}

		/// <summary>
		/// Внешний идентификатор заказа
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid ExternalId { get; }

		/// <summary>
		/// Идентификаторы столов
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] TableIds { get; set; }

		/// <summary>
		/// Зарегистрированный посетитель
		/// </summary>
		[DataMember(IsRequired = false)]
		public RegularCustomer Customer { get; set; }

		/// <summary>
		/// Телефон посетителя
		/// </summary>
		[DataMember(IsRequired = false)]
		public string Phone { get; set; }

		/// <summary>
		/// Типы чаевых
		/// </summary>
		[DataMember(IsRequired = false)]
		public TipsPaymentItem[] Tips { get; }

		/// <summary>
		/// Время, когда официант создал заказ временем терминала
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? WhenCreated { get; set; }

		/// <summary>
		/// A null waiter is still written as an explicit null, because EmitDefaultValue is left at
		/// its default here.
		/// </summary>
		[DataMember(IsRequired = false)]
		public Employee Waiter { get; }

		[DataMember(IsRequired = false)]
		public string TabName { get; }

		/// <summary>
		/// Null means no split setting was given; it is kept distinct from any enum value.
		/// </summary>
		[DataMember(IsRequired = false)]
		public SplitOrderBetweenCashRegisters? SplitOrderBetweenCashRegisters { get; }

        /// <summary>
        /// Unlike the members above, a null PriceCategory is left out of the serialized output
        /// entirely.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public PriceCategory PriceCategory { get; }
	}
}
