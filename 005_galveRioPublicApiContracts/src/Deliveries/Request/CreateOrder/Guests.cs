using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Order guests
/// </summary>
[DataContract]
public class Guests
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="count"> Total number of guests </param>
	/// <param name="splitBetweenPersons"> If true, the discount amount is then allocated between all items with discounts </param>
	public Guests(int count, bool? splitBetweenPersons)
	{
		// The guest count is not range checked, so zero or a negative count is stored.
		Count = count;
		// A null value here means the split option was not specified.
		SplitBetweenPersons = splitBetweenPersons;
	}

	/// <summary>
	/// Total number of guests
	/// </summary>
	[DataMember(IsRequired = true)]
	public int Count { get; }

	/// <summary>
	/// If true, the discount amount is then allocated between all items with discounts
	/// </summary>
	[DataMember(IsRequired = false)]
	public bool? SplitBetweenPersons { get; }
}
