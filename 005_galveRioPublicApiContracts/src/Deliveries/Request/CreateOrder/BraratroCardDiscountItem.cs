using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// braratroCard discount item
/// </summary>
[DataContract]
public sealed class BraratroCardDiscountItem
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="positionId"> Position id </param>
	/// <param name="sum"> Sum </param>
	/// <param name="amount"> Amount </param>
	public BraratroCardDiscountItem(Guid positionId, decimal sum, decimal amount)
	{
		// Sum and amount are stored without range checks, so zero or negative values pass.
		PositionId = positionId;
		Sum = sum;
		Amount = amount;
	}

	/// <summary>
	/// Position ID
	/// </summary>
	[DataMember(IsRequired = true)]
	public Guid PositionId { get; }

	/// <summary>
	/// Sum
	/// </summary>
	[DataMember(IsRequired = true)]
	public decimal Sum { get; }

	/// <summary>
	/// Amount
	/// </summary>
	[DataMember(IsRequired = true)]
	public decimal Amount { get; }
}
