using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using PaymentTypeKind = galveRio.OrdersService.Contracts.Front.Common.PaymentTypeKind;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Тип оплаты
	/// </summary>
	[DataContract]
	public sealed class PaymentType
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="PaymentType"/>
		/// </summary>
		/// <param name="id">Уникальный идентификатор</param>
		/// <param name="name">Название типа</param>
		/// <param name="kind"><see cref="PaymentTypeKind"/></param>
		/// <exception cref="ArgumentNullException">если <paramref name="name"/> равен null</exception>
		public PaymentType(Guid id, [NotNull] string name, PaymentTypeKind kind)
		{
			Id = id;
			// Kind is assigned before Name's null check, but a throw discards the partly built
			// object, so the order has no effect.
			Kind = kind;
			Name = name ?? throw new ArgumentNullException(nameof(name));
		}

		/// <summary>
		/// Уникальный идентификатор
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		/// <see cref="PaymentTypeKind"/>
		/// </summary>
		[DataMember(IsRequired = true)]
		public PaymentTypeKind Kind { get; }

		/// <summary>
		/// Название типа
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public string Name { get; }
	}
}
