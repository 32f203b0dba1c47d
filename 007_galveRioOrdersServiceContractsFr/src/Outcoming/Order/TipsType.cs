using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	///     Тип чаевых
	/// </summary>
	public class TipsType
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="name">Name</param>
		public TipsType(Guid id, string name)
		{
			// Name is marked required but is not null-checked here.
			Id = id;
			Name = name;
		}

		/// <summary>
		///     Id
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		///     Название
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; }
	}
}
