using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Delivery point
/// </summary>
[DataContract]
public class DeliveryPoint
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="coordinates">Coordinates</param>
	/// <param name="address">Address</param>
	/// <param name="externalCartographyId">External cartography id</param>
	/// <param name="comment">Comment</param>
	public DeliveryPoint(Coordinates coordinates, Address address, string externalCartographyId, string comment)
	{
		// Coordinates and address are both optional here. This constructor does not enforce that
		// at least one of them is present.
		Coordinates = coordinates;
		Address = address;
		ExternalCartographyId = externalCartographyId;
		// The length limits on the cartography id and comment come only from the attributes, not
		// from this constructor.
		Comment = comment;
	}

	/// <summary>
	/// Coordinates; required if CityAddress and Street are null
	/// </summary>
	[DataMember(IsRequired = false)]
	public Coordinates Coordinates { get; }

	/// <summary>
	/// Address; required if Coordinates and City are null
	/// </summary>
	[DataMember(IsRequired = false)]
	public Address Address { get; }

	/// <summary>
	/// Identifier of the delivery point in POS (cartography),
	/// for example, in some cases it can be address element ID in braratroOffice
	/// </summary>
	[DataMember(IsRequired = false)]
	[StringLength(100)]
	public string ExternalCartographyId { get; }

	/// <summary>
	/// Comment for address
	/// </summary>
	[DataMember(IsRequired = false)]
	[StringLength(500)]
	public string Comment { get; }
}
