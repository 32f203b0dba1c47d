using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Тип заказа
	/// </summary>
	[DataContract]
	public sealed class OrderType
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="OrderType"/>
		/// </summary>
		/// <param name="id">Уникальный идентификатор</param>
		/// <param name="name">Название типа</param>
		/// <param name="orderServiceType"><see cref="OrderServiceType"/></param>
		/// <exception cref="ArgumentNullException">если <paramref name="name"/> равен null</exception>
		public OrderType(Guid id, [NotNull] string name, OrderServiceType orderServiceType)
		{
			Id = id;
			// Name is checked; OrderServiceType is stored as given, even if it matches no defined
			// member.
			Name = name ?? throw new ArgumentNullException(nameof(name));
			OrderServiceType = orderServiceType;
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

		/// <summary>
		/// <see cref="OrderServiceType"/>
		/// </summary>
		[DataMember(IsRequired = true)]
		public OrderServiceType OrderServiceType { get; }
	}
}
