using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Данные для работы со скидками braratroCard 5.
	/// </summary>
	[DataContract]
	public sealed class BraratroCard5Info
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="coupon">Штрихкод купона (может быть <see cref="null"/>).</param>
		/// <param name="appliedManualConditions">Список идентификаторов комбо, примененных к заказу.</param>
		/// <param name="dynamicDiscounts">Размеры динамических скидок, применненых к позициям заказа.</param>
		public BraratroCard5Info(string coupon, Guid[] appliedManualConditions, System.Collections.Generic.IDictionary<Guid, decimal> dynamicDiscounts)
		{
			// All three values may be null; the coupon is absent when no coupon was used.
			Coupon = coupon;
			// Ids are stored as passed, so duplicates or an empty array go through unchanged.
			AppliedManualConditions = appliedManualConditions;
			// The map is keyed by order position id; with EmitDefaultValue off, a null map is
			// omitted from the message.
			DynamicDiscounts = dynamicDiscounts;
		}

		/// <summary>
		/// Купон в закрываемом заказе
		/// </summary>
		[DataMember(IsRequired = false)]
		public string Coupon { get; }

		/// <summary>
		/// Список идентификаторов комбо, примененных к заказу.
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid[] AppliedManualConditions { get; }

		/// <summary>
		/// Размеры динамических скидок, применненых к позициям заказа.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public System.Collections.Generic.IDictionary<Guid, decimal> DynamicDiscounts { get; }
	}
}
