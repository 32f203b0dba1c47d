using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Delivery order discount card
/// </summary>
[DataContract]
public sealed class DiscountCard
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="track">First track of the card (cu-type cards cannot be used)</param>
	/// <exception cref="ArgumentNullException">
	/// Thrown when required <paramref name="track"/> parameter is null
	/// </exception>
	public DiscountCard(string track)
	{
		// Only null is rejected, so an empty track is stored as given.
		Track = track ?? throw new ArgumentNullException(nameof(track));
	}

	/// <summary>
	/// First track of the card (cu-type cards cannot be used)
	/// </summary>
	[DataMember(IsRequired = true)]
	public string Track { get; }
}
