using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Dish modifier
/// </summary>
[DataContract]
public class Modifier
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="productId"> Product ID (material id for simple dishes) </param>
	/// <param name="amount"> Amount </param>
	/// <param name="productGroupId"> Product group ID; required in case of product collision in different groups </param>
	/// <param name="price"> Sum of the position item without modifiers </param>
	/// <param name="positionId"> POS position ID </param>
	public Modifier(Guid productId, decimal amount, Guid? productGroupId, decimal? price, Guid? positionId)
	{
		// Only the product id and amount are required. The amount is not range checked, and the
		// group id is needed only when the same product exists in several groups.
		ProductId = productId;
		Amount = amount;
		ProductGroupId = productGroupId;
		// Price excludes modifiers. A null price means no price was given.
		Price = price;
		PositionId = positionId;
	}

	/// <summary>
	/// Product ID (material id for simple dishes)
	/// </summary>
	[DataMember(IsRequired = true)]
	public Guid ProductId { get; }

	/// <summary>
	/// Amount
	/// </summary>
	[DataMember(IsRequired = true)]
	public decimal Amount { get; }

	/// <summary>
	/// Product group ID
	/// </summary>
	/// <remarks> Required in case of product collision in different groups </remarks>
	[DataMember(IsRequired = false)]
	public Guid? ProductGroupId { get; }

	/// <summary>
	/// Sum of the position item without modifiers
	/// </summary>
	[DataMember(IsRequired = false)]
	public decimal? Price { get; }

	/// <summary>
	/// POS position ID
	/// </summary>
	[DataMember(IsRequired = false)]
	public Guid? PositionId { get; }
}
