using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;

namespace galveRio.PublicApi.Contracts.TableOrders.Response
{
	/// <summary>
	///     Информация о заказе
	/// </summary>
	[DataContract]
	public class TableOrder : OrderBase
	{
		/// <summary>
		///     Создает экземпляр класса
		/// </summary>
		public TableOrder(
			Guid[] tableIds,
			decimal sum,
			int number,
			string sourceKey,
			DateTime? whenBillPrinted,
			DateTime? whenClosed,
			Conception conception,
			GuestsInfo guestsInfo,
			OrderItem[] items,
			OrderCombo[] combos,
			PaymentItem[] payments,
			TipsPaymentItem[] tips,
			DiscountItem[] discounts,
			OrderType orderType,
			Guid terminalGroupId,
			RegularCustomer customer,
			string phone,
			decimal? processedPaymentsSum,
			OrderStatus status,
			DateTime? whenCreated,
			Employee waiter,
			string tabName,
			SplitOrderBetweenCashRegisters? splitOrderBetweenCashRegisters,
			LoyaltyInfo loyaltyInfo,
			ExternalData[] externalData,
			string menuId) : base(
			sum,
			number,
			sourceKey,
			whenBillPrinted,
			whenClosed,
			conception,
			guestsInfo,
			items,
			combos,
			payments,
			tips,
			discounts,
			orderType,
			terminalGroupId,
			processedPaymentsSum,
			loyaltyInfo,
			externalData)
		{
			// Only the table IDs are null-checked here; the other order-specific fields may be
			// null, and the shared fields are checked in OrderBase.
			TableIds = tableIds ?? throw new ArgumentNullException(nameof(tableIds));
			// Customer and Phone are marked AllowedFromVersion(7, 5, 2), so other code may limit
			// them by version.
			Customer = customer;
			Phone = phone;
			Status = status;
			// WhenCreated has a public setter, so it can change after construction, unlike the
			// other members.
			WhenCreated = whenCreated;
			Waiter = waiter;
			TabName = tabName;
			// Null means no split instruction was given.
			SplitOrderBetweenCashRegisters = splitOrderBetweenCashRegisters;
			MenuId = menuId;
		}

		/// <summary>
		///     Идентификаторы столов, за которыми создан заказ
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] TableIds { get; }

		/// <summary>
		///     Клиент, создавший заказ
		/// </summary>
		[AllowedFromVersion(7, 5, 2)]
		[DataMember(IsRequired = false)]
		public RegularCustomer Customer { get; }

		/// <summary>
		///     Телефон заказчика
		/// </summary>
		[AllowedFromVersion(7, 5, 2)]
		[DataMember(IsRequired = false)]
		public string Phone { get; }

		/// <summary>
		///     Статус заказа
		/// </summary>
		[DataMember(IsRequired = true)]
		public OrderStatus Status { get; }

		/// <summary>
		///     Время открытия чека
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? WhenCreated { get; set; }

		/// <summary>
		///     Официант
		/// </summary>
		[DataMember(IsRequired = false)]
		public Employee Waiter { get; }

		/// <summary>
		///   Guest account name for bill
		/// </summary>
		[DataMember(IsRequired = false)]
		public string TabName { get; }
		
		/// <summary>
		///   Information about how braratro should split order between cash registers on production 
		/// </summary>
		[DataMember(IsRequired = false)]
		public SplitOrderBetweenCashRegisters? SplitOrderBetweenCashRegisters { get; }

		/// <summary>
		///   This indentifier can be used by frontend to get menu in correct color and style
		/// </summary>
		[DataMember(IsRequired = false)]
		public string MenuId { get; }
	}
}
