using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// braratroCard discount
/// </summary>
[DataContract]
public sealed class BraratroCardDiscount : Discount
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="programId">Program identifier</param>
	/// <param name="programName">Program name</param>
	/// <param name="discountItems">Discount items</param>
	public BraratroCardDiscount(Guid programId, string programName, BraratroCardDiscountItem[] discountItems)
	{
		// The program name and discount items are required. An empty items array is still
		// accepted.
		ProgramId = programId;
		ProgramName = programName ?? throw new ArgumentNullException(nameof(programName));
		// The array is stored by reference, and its elements are not checked.
		DiscountItems = discountItems ?? throw new ArgumentNullException(nameof(discountItems));
	}

	/// <summary>
	/// Program identifier
	/// </summary>
	[DataMember(IsRequired = true)]
	public Guid ProgramId { get; }

	/// <summary>
	/// Program name
	/// </summary>
	[DataMember(IsRequired = true)]
	public string ProgramName { get; }

	/// <summary>
	/// Discount items
	/// </summary>
	[DataMember(IsRequired = true)]
	public BraratroCardDiscountItem[] DiscountItems { get; }
}
