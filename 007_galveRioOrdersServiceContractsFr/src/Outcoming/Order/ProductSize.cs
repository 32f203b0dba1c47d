using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Размер блюда
	/// </summary>
	[DataContract]
	public sealed class ProductSize
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="ProductSize"/>
		/// </summary>
		/// <param name="id">Id размера</param>
		/// <param name="name">Имя размера</param>
		/// <exception cref="ArgumentNullException">если <paramref name="name"/> равен null</exception>
		public ProductSize(Guid id, [NotNull] string name)
		{
			Id = id;
			// Name is required and checked; an empty Id is not rejected.
			Name = name ?? throw new ArgumentNullException(nameof(name));
		}

		/// <summary>
		/// Id размера
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		/// Имя размера
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public string Name { get; }
	}
}
