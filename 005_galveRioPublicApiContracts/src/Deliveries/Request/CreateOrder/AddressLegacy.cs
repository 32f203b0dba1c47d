using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Creating address legacy.
/// </summary>
[DataContract]
public sealed class AddressLegacy : Address
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="street">Street</param>
	/// <param name="index">Index</param>
	/// <param name="house">House</param>
	/// <param name="building">Building</param>
	/// <param name="flat">Apartment (or office) number</param>
	/// <param name="entrance"> Entrance number</param>
	/// <param name="floor">Floor number</param>
	/// <param name="doorphone">Doorphone code</param>
	/// <param name="regionId">RegionId</param>
	public AddressLegacy(Street street, string index, string house, string building, string flat, string entrance,
		string floor, string doorphone, Guid? regionId)
	{
		// The street object is required. House is marked as a required data member, but this
		// constructor does not check it, so a null house is stored.
		Street = street ?? throw new ArgumentNullException(nameof(street));
		// The remaining parts are stored unchanged, and null is kept. Their length limits come
		// only from the attributes.
		Index = index;
		House = house;
		Building = building;
		Flat = flat;
		Entrance = entrance;
		Floor = floor;
		Doorphone = doorphone;
		RegionId = regionId;
	}

	/// <summary>
	/// Street
	/// </summary>
	[DataMember(IsRequired = true)]
	public Street Street { get; }

	/// <summary>
	/// Index
	/// </summary>
	[DataMember(IsRequired = false)]
	[StringLength(10)]
	public string Index { get; }

	/// <summary>
	/// House
	/// </summary>
	[DataMember(IsRequired = true)]
	public string House { get; }

	/// <summary>
	/// Building
	/// </summary>
	[DataMember(IsRequired = false)]
	[StringLength(10)]
	public string Building { get; }

	/// <summary>
	/// Apartment number or note
	/// </summary>
	[DataMember(IsRequired = false)]
	[StringLength(100)]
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
	/// Id of the address region
	/// </summary>
	[DataMember(IsRequired = false)]
	public Guid? RegionId { get; }
}
