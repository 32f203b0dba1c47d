using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

// ReSharper disable once CheckNamespace

namespace galveRio.PublicApi.Contracts.Deliveries.Request.UpdateOrder
{
	/// <summary>
	///     Полезная нагрузка для изменений заказа
	/// </summary>
	public class ChangeSet
	{
		/// <summary>
		/// Every part may be null, meaning no change of that kind. The class has no DataContract
		/// attribute, unlike the other request types.
		/// </summary>
		public ChangeSet(OrderItem[] items, Combo[] combos, Payment[] payments, DiscountsInfo discountsInfo,
			LoyaltyInfo loyaltyInfo, string comment)
		{
			Items = items;
			Combos = combos;
			Payments = payments;
			DiscountsInfo = discountsInfo;
			LoyaltyInfo = loyaltyInfo;
			// As part of Delete, setting this comment to null is handled through SetCommentToNull
			// on the full update request.
			Comment = comment;
		}

		/// <summary>
		///     Позиции заказа услуги
		/// </summary>
		[DataMember(IsRequired = false)]
		public OrderItem[] Items { get; }

		/// <summary>
		///     Комбопакеты заказа услуги
		///     <para>Максимальное количество - 100 за раз</para>
		/// </summary>
		[DataMember(IsRequired = false)]
		public Combo[] Combos { get; }

		/// <summary>
		///     Платежные позиции заказа услуги
		/// </summary>
		[DataMember(IsRequired = false)]
		public Payment[] Payments { get; }

		/// <summary>
		///     Информация о скидках
		/// </summary>
		[DataMember(IsRequired = false)]
		public DiscountsInfo DiscountsInfo { get; }

		/// <summary>
		///     Информация об оплате по карте лояльности
		///     <para>В случае отсутствия должна быть указана информация о действительных акциях, если они есть</para>
		/// </summary>
		[DataMember(IsRequired = false)]
		public LoyaltyInfo LoyaltyInfo { get; }

		/// <summary>
		///     Комментарий
		/// </summary>
		[DataMember(IsRequired = false)]
		public string Comment { get; }
	}
}
