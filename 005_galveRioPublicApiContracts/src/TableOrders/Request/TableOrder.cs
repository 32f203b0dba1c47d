using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using galveRio.Common.Contracts;
using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;
using galveRio.PublicApi.Contracts.Deliveries.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.TableOrders.Request
{
	/// <summary>
	/// Заказ на столе.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class TableOrder : OrderBase
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="id"><see cref="Id"/></param>
		/// <param name="externalNumber">Внешний номер заказа.</param>
		/// <param name="tableIds">Идентификаторы столов.</param>
		/// <param name="items"><see cref="OrderBase.Items"/></param>
		/// <param name="combos"><see cref="OrderBase.Combos"/></param>
		/// <param name="payments"><see cref="OrderBase.Payments"/></param>
		/// <param name="tips"><see cref="OrderBase.Tips"/></param>
		/// <param name="sourceKey"><see cref="OrderBase.SourceKey"/></param>
		/// <param name="discountsInfo"><see cref="OrderBase.DiscountsInfo"/></param>
		/// <param name="braratroCard5Info"><see cref="OrderBase.BraratroCard5Info"/></param>
		/// <param name="loyaltyInfo"><see cref="OrderBase.LoyaltyInfo"/></param>
		/// <param name="orderTypeId"><see cref="OrderBase.OrderTypeId"/></param>
		/// <param name="customer"><see cref="Customer"/></param>
		/// <param name="phone"><see cref="Phone"/></param>
		/// <param name="chequeAdditionalInfo"><see cref="OrderBase.ChequeAdditionalInfo"/></param>
		/// <param name="guestCount"><see cref="GuestCount"/></param>
		/// <param name="guests"><see cref="Guests"/></param>
		/// <param name="tabName"><see cref="TabName"/></param>
		/// <param name="externalData"><inheritdoc cref="OrderBase.ExternalData"/><param name="externalData"/></param>
		/// <param name="menuId"><see cref="MenuId"/></param>
		public TableOrder(
			Guid? id, [CanBeNull] string externalNumber, [CanBeNull] Guid[] tableIds, [CanBeNull] OrderItem[] items, [CanBeNull] Combo[] combos, [CanBeNull] Payment[] payments, [CanBeNull] TipsPayment[] tips,
			[CanBeNull] string sourceKey, [CanBeNull] DiscountsInfo discountsInfo, [CanBeNull] BraratroCard5Info braratroCard5Info, [CanBeNull] LoyaltyInfo loyaltyInfo, Guid? orderTypeId, [CanBeNull] RegularCustomer customer, [CanBeNull] string phone,
			[CanBeNull] ChequeAdditionalInfo chequeAdditionalInfo, int? guestCount, [CanBeNull] GuestsInfo guests, [CanBeNull] string tabName,
			[CanBeNull] ExternalData[] externalData, [CanBeNull] string menuId
		)
			: base(items, combos, payments, tips, sourceKey, discountsInfo, braratroCard5Info, loyaltyInfo, orderTypeId, chequeAdditionalInfo, externalData)
		{
			// A customer without a phone is refused: whitespace or empty phone counts as missing
			// and throws ArgumentNullException naming phone. Without a customer, phone may be
			// anything, including null.
			if (customer != null && string.IsNullOrWhiteSpace(phone))
				throw new ArgumentNullException(nameof(phone));

			// Id is the only settable property here, so it can be assigned after construction
			// while the other fields stay fixed.
			Id = id;
			ExternalNumber = externalNumber;
			TableIds = tableIds;
			Customer = customer;
			Phone = phone;
			// GuestCount and Guests are both kept as given; neither replaces the other and no
			// consistency between them is checked, so a reader must pick which one to trust.
			GuestCount = guestCount;
			Guests = guests;
			TabName = tabName;
			// ExternalNumber's 50-character limit is only declared by StringLength and is not
			// checked in this constructor.
			MenuId = menuId;
		}

		/// <summary>
		/// Идентификатор заказа.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public Guid? Id { get; set; }

		/// <summary>
		/// Внешний номер заказа.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional), AllowedFromVersion(8, 0, 6)]
		[StringLength(50)]
		public string ExternalNumber { get; }

		/// <summary>
		/// Идентификаторы столов.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public Guid[] TableIds { get; }

		/// <summary>
		/// Информация о гостевом аккаунте.
		/// </summary>
		[AllowedFromVersion(7, 5, 2)]
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public RegularCustomer Customer { get; }

		/// <summary>
		/// Номер телефона клиента.
		/// </summary>
		[AllowedFromVersion(7, 5, 2)]
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public string Phone { get; }

		/// <summary>
		/// Информация о гостях (защитниках).
		/// </summary>
		[AllowedFromVersion(7, 6, 1)]
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional), Obsolete("Deprecated, use Guests.Count field instead of GuestsCount.")]
		public int? GuestCount { get; }

		/// <summary>
		/// Гости.
		/// </summary>
		[AllowedFromVersion(7, 6, 1)]
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public GuestsInfo Guests { get; }

		/// <summary>
		/// Описание сессии по столу.
		/// </summary>
		[AllowedFromVersion(7, 6, 1)]
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public string TabName { get; }

		/// <summary>
		/// Идентификатор меню.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public string MenuId { get; }
	}
}
