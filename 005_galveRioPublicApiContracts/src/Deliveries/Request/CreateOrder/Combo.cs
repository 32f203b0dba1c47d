using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Combo
/// </summary>
[DataContract]
public sealed class Combo
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="id"> Id </param>
	/// <param name="name"> Name </param>
	/// <param name="amount"> Amount </param>
	/// <param name="price"> Price </param>
	/// <param name="sourceId"> Source id </param>
	/// <param name="programId"> Program id </param>
	/// <param name="sizeId"> Package sizes </param>
	/// <exception cref="ArgumentNullException">
	/// Thrown when <paramref name="name"/> is null
	/// </exception>
	public Combo(Guid id, string name, int amount, decimal price, Guid sourceId, Guid programId, Guid? sizeId)
	{
		// Only the name is checked. Amount and price get no range check, so zero or negative
		// values are stored.
		Id = id;
		Name = name ?? throw new ArgumentNullException(nameof(name));
		Amount = amount;
		Price = price;
		SourceId = sourceId;
		// ProgramId is not nullable, so it always holds a value even when the client omits it.
		ProgramId = programId;
		// A null size means no package size was given.
		SizeId = sizeId;
	}

	/// <summary>
	/// Id
	/// </summary>
	[DataMember(IsRequired = true)]
	public Guid Id { get; }

	/// <summary>
	/// Name
	/// </summary>
	[DataMember(IsRequired = true)]
	public string Name { get; }

	/// <summary>
	/// Amount
	/// </summary>
	[DataMember(IsRequired = true)]
	public int Amount { get; }

	/// <summary>
	/// Price
	/// </summary>
	[DataMember(IsRequired = true)]
	public decimal Price { get; }

	/// <summary>
	/// POS combo source ID
	/// </summary>
	[DataMember(IsRequired = true)]
	public Guid SourceId { get; }

	/// <summary> Program id </summary>
	[AllowedFromVersion(7, 6, 1)]
	[DataMember(IsRequired = false)]
	public Guid ProgramId { get; }

	/// <summary>
	/// Package size
	/// </summary>
	[AllowedFromVersion(8, 5, 6)]
	[DataMember(IsRequired = false)]
	public Guid? SizeId { get; }
}
