using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Тип скидки
	/// </summary>
	[DataContract]
	public sealed class DiscountType
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="DiscountType"/>
		/// </summary>
		/// <param name="id">Уникальный идентификатор</param>
		/// <param name="name">Название типа</param>
		/// <exception cref="ArgumentNullException">если <paramref name="name"/> равен null</exception>
		public DiscountType(Guid id, [NotNull] string name)
		{
			Id = id;
			// Name is required and non-null; an empty string is still accepted.
			Name = name ?? throw new ArgumentNullException(nameof(name));
		}

		/// <summary>
		/// Уникальный идентификатор
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		/// Название типа
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public string Name { get; }
	}
}
