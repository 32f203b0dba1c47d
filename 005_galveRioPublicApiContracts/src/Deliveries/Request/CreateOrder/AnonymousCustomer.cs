using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Anonymous customer (for example, who don't use a loyalty card)
/// </summary>
[DataContract]
public class AnonymousCustomer : Customer
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="name">Name</param>
	public AnonymousCustomer(string name)
	{
		// The name is not checked here, so a null or empty name is stored as given.
		Name = name;
	}

	/// <summary>
	/// Name
	/// </summary>
	[DataMember(IsRequired = true)]
	public string Name { get; }
}
