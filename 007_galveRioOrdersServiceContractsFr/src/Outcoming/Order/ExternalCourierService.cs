using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Курьерский сервис
	/// </summary>
	[DataContract]
	public sealed class ExternalCourierService
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="name">Name</param>
		public ExternalCourierService(Guid id, string name)
		{
			// The service name must not be null; the id is taken as given.
			Id = id;
			Name = name ?? throw new ArgumentNullException(nameof(name));
		}

		/// <summary>
		///     Id
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		///     Name
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; }
	}
}
