using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Component of a composed order item
/// </summary>
[DataContract]
public class CompoundOrderItemComponent
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="productId"> Product ID </param>
	/// <param name="modifiers"> Modifiers </param>
	/// <param name="price"> Price </param>
	/// <param name="positionId"> External position ID </param>
	public CompoundOrderItemComponent(Guid productId, Modifier[] modifiers, decimal? price, Guid? positionId)
	{
		// The product id is the only required value. Modifiers, price and position id may be null
		// and are stored as given.
		ProductId = productId;
		Modifiers = modifiers;
		Price = price;
		PositionId = positionId;
	}

	/// <summary>
	/// Product ID (or an material's id)
	/// </summary>
	[DataMember(IsRequired = true)]
	public Guid ProductId { get; }

	/// <summary>
	/// Applied modifiers
	/// </summary>
	[DataMember(IsRequired = false)]
	public Modifier[] Modifiers { get; }

	/// <summary>
	/// Sum of the position without modifiers
	/// </summary>
	[DataMember(IsRequired = false)]
	public decimal? Price { get; }

	/// <summary>
	/// POS position ID
	/// </summary>
	[DataMember(IsRequired = false)]
	public Guid? PositionId { get; }
}
