using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// City-based address for order creation
/// </summary>
[DataContract]
public sealed class AddressCity : Address
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="line1">Single-line address; required when street is not set</param>
	/// <param name="flat">Apartment (or office) number</param>
	/// <param name="entrance"> Entrance number</param>
	/// <param name="floor">Floor number</param>
	/// <param name="doorphone">Doorphone code</param>
	/// <param name="regionId">Region ID of the address</param>
	/// <exception cref="System.ArgumentNullException">
	/// Thrown when required <paramref name="line1"/> parameter is null or empty
	/// </exception>
	public AddressCity(string line1, string flat, string entrance, string floor, string doorphone, Guid? regionId)
	{
		// A whitespace-only line1 counts as missing, the same as null or empty. The constructor
		// accepts no city address without line1.
		if (string.IsNullOrWhiteSpace(line1))
		{
			throw new ArgumentNullException(nameof(line1),
				"It's required specify either \"street\" object or \"line1\" parameter " +
				" in request.order.deliveryPoint.address");
		}

		// Values are stored exactly as given, without trimming. The StringLength limits on the
		// properties are not enforced by this constructor.
		Line1 = line1;
		Flat = flat;
		Entrance = entrance;
		Floor = floor;
		Doorphone = doorphone;
		// The region is optional, and null is stored as null.
		RegionId = regionId;
	}

	/// <summary>
	/// Single-line address; either this or street is required
	/// </summary>
	[DataMember(IsRequired = true)]
	[StringLength(250)]
	[AllowedFromVersion(8, 7, 6)]
	public string Line1 { get; }

	/// <summary>
	/// Apartment (or office) number
	/// </summary>
	[DataMember(IsRequired = false)]
	[StringLength(10)]
	public string Flat { get; }

	/// <summary>
	/// Entrance number
	/// </summary>
	[DataMember(IsRequired = false)]
	[StringLength(10)]
	public string Entrance { get; }

	/// <summary>
	/// Floor number
	/// </summary>
	[DataMember(IsRequired = false)]
	[StringLength(10)]
	public string Floor { get; }

	/// <summary>
	/// Doorphone code
	/// </summary>
	[DataMember(IsRequired = false)]
	[StringLength(10)]
	public string Doorphone { get; }

	/// <summary>
	/// Region id of the address
	/// </summary>
	[DataMember(IsRequired = false)]
	public Guid? RegionId { get; }
}
