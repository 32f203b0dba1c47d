using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Элемент меню
	/// </summary>
	[DataContract]
	public sealed class Product
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="Product"/>
		/// </summary>
		/// <param name="id">Уникальный идентификатор</param>
		/// <param name="name">Имя продукта</param>
		/// <exception cref="ArgumentNullException">если <paramref name="name"/> равен null</exception>
		public Product(Guid id, [NotNull] string name)
		{
			Id = id;
			// Name is required and checked; an empty Id is not rejected.
			Name = name ?? throw new ArgumentNullException(nameof(name));
		}

		/// <summary>
		/// Уникальный идентификатор
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		/// Имя продукта
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public string Name { get; }
	}
}
