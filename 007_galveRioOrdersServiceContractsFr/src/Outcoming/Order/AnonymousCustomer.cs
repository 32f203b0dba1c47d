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
			// Name is required and checked for null, so a customer who left no name must be passed
			// an explicit string rather than null.
			Name = name ?? throw new ArgumentNullException(nameof(name));
		}

		/// <summary>
		///     Оставленное имя (если имени не было - null)
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; }
	}
}
