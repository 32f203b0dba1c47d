using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Анонимный клиент
	/// </summary>
	[DataContract]
	public class AnonymousCustomer : Customer
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="name">Name</param>
		public AnonymousCustomer(string name)
		{
			// Name is required in the contract but may be null when the customer left no name.
			Name = name;
		}

		/// <summary>
		///     Оставленное имя (если имени не было - null)
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; }
	}
}
