using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Delivery order discounts info
/// </summary>
[DataContract]
public sealed class DiscountsInfo
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="card">Card</param>
	/// <param name="discounts">Discounts</param>
	public DiscountsInfo(DiscountCard card, Discount[] discounts)
	{
		// Both the card and the discount list are optional. Null and empty arrays are stored as
		// given.
		Card = card;
		Discounts = discounts;
	}

	/// <summary>
	/// Card
	/// </summary>
	[DataMember(IsRequired = false)]
	public DiscountCard Card { get; }

	/// <summary>
	/// Discounts
	/// </summary>
	[AllowedFromVersion(7, 4, 4, Type = typeof(BraratroCardDiscount))]
	[DataMember(IsRequired = false)]
	public Discount[] Discounts { get; }
}
