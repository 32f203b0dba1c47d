using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// A delivery order
/// </summary>
[DataContract]
public class DeliveryOrder : Order
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="id"> User-specific order UUID </param>
	/// <param name="externalNumber">User-specific external order number</param>
	/// <param name="completeBefore"> The order should be completed before the date </param>
	/// <param name="items"> Order content (simple items) </param>
	/// <param name="combos"> Order content (combos) </param>
	/// <param name="payments"> Payments </param>
	/// <param name="tips"> Tips payments </param>
	/// <param name="phone">Customer phone number which can be used by delivery operator to contact a customer</param>
	/// <param name="orderTypeId"> Order type </param>
	/// <param name="orderServiceType"> Order service type (delivery courier, delivery self-service, delivery self) </param>
	/// <param name="deliveryPoint"> Address </param>
	/// <param name="comment"> Comment </param>
	/// <param name="guests">Information about the guests who are dining</param>
	/// <param name="marketingSourceId"> Order marketing source ID </param>
	/// <param name="discountsInfo"> DiscountsInfo </param>
	/// <param name="customer"> Order customer </param>
	/// <param name="braratroCard5Info">Information related to braratroCard5 loyalty program</param>
	/// <param name="loyaltyInfo">Information related to Loyalty program</param>
	/// <param name="sourceKey"> Order source </param>
	/// <param name="chequeAdditionalInfo"> Additional information for cheque printing </param>
	/// <param name="operatorId"> Delivery operator id </param>
	/// <param name="externalData"> External data </param>
	/// <param name="menuId"> Menu of the order items </param>
	/// <param name="deliveryDuration"> The number of minutes that delivery should take </param>
	/// <param name="deliveryZone"> Delivery zone name </param>
	public DeliveryOrder(Guid? id, string externalNumber, DateTime? completeBefore,
		OrderItem[] items, Combo[] combos, Payment[] payments, TipsPayment[] tips, string phone, Guid? orderTypeId,
		OrderServiceType? orderServiceType, DeliveryPoint deliveryPoint, string comment, Guests guests,
		Guid? marketingSourceId, DiscountsInfo discountsInfo, Customer customer, BraratroCard5Info braratroCard5Info,
		LoyaltyInfo loyaltyInfo, string sourceKey, ChequeAdditionalInfo chequeAdditionalInfo, Guid? operatorId,
		ExternalData[] externalData, string menuId, int? deliveryDuration, string deliveryZone) :
		base(id, externalNumber, completeBefore, items, combos, payments, tips, phone, orderTypeId, orderServiceType,
			deliveryPoint, comment, guests, marketingSourceId, discountsInfo, customer, braratroCard5Info, loyaltyInfo,
			sourceKey, chequeAdditionalInfo, operatorId, externalData, deliveryDuration, deliveryZone)
	{
		// All shared order fields are validated in the Order base constructor, which runs before
		// this assignment. The menu id itself is optional and unchecked.
		MenuId = menuId;
	}

	/// <summary>
	/// Menu of the order items
	/// </summary>
	[DataMember(IsRequired = false)]
	public string MenuId { get; }
}
