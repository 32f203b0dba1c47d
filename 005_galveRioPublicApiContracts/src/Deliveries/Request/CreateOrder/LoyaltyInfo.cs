using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Loyalty info
/// </summary>
[DataContract]
public sealed class LoyaltyInfo
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="coupon">Coupon</param>
	/// <param name="applicableManualConditions">Applicable manual conditions</param>
	public LoyaltyInfo(string coupon, Guid[] applicableManualConditions)
	{
		// The array is stored by reference, without a copy. Null values are stored as given.
		Coupon = coupon;
		ApplicableManualConditions = applicableManualConditions;
	}

	/// <summary>
	/// Coupon
	/// </summary>
	[DataMember(IsRequired = false)]
	public string Coupon { get; }

	/// <summary>
	/// Applicable manual conditions
	/// </summary>
	[DataMember(IsRequired = false)]
	public Guid[] ApplicableManualConditions { get; }
}
