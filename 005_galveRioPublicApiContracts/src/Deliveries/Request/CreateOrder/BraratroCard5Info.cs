using System;
using System.Linq;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Loyalty infor for BraratroCard5
/// </summary>
[DataContract]
public sealed class BraratroCard5Info
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="coupon">Coupon</param>
	/// <param name="applicableManualConditions">Applicable manual conditions</param>
	public BraratroCard5Info(string coupon, Guid[] applicableManualConditions)
	{
		// Both values are optional and stored as given.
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

	/// <summary>
	/// Converts this BraratroCard5Info to LoyaltyInfo
	/// </summary>
	/// <returns>LoyaltyInfo</returns>
	internal LoyaltyInfo ConvertToLoyaltyInfo()
	{
		// ToArray creates a new array, so the resulting LoyaltyInfo does not share the conditions
		// array with this object. A null array stays null.
		return new LoyaltyInfo(Coupon, ApplicableManualConditions?.ToArray());
	}
}
