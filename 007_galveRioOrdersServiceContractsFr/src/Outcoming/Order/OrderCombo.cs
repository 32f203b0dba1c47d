using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Комбо
	/// </summary>
	[DataContract]
	public sealed class OrderCombo
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="OrderCombo"/>
		/// </summary>
		/// <param name="id">Уникальный идентификатор комбо</param>
		/// <param name="name">Название комбо</param>
		/// <param name="amount">Количество</param>
		/// <param name="price">Цена</param>
		/// <param name="sourceId">Идентификатор источника комбо</param>
		/// <exception cref="ArgumentNullException">если <paramref name="name"/> равен null</exception>
		public OrderCombo(Guid id, [NotNull] string name, int amount, decimal price, Guid sourceId)
		{
			Id = id;
			// Name is the only argument checked; Amount is an int with no range check, and zero or
			// negative values pass.
			Name = name ?? throw new ArgumentNullException(nameof(name));
			Amount = amount;
			Price = price;
			// SourceId is required on the wire but, as a Guid, may still be Guid.Empty.
			SourceId = sourceId;
		}

		/// <summary>
		/// Уникальный идентификатор комбо
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		/// Название комбо
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public string Name { get; }

		/// <summary>
		/// Количество
		/// </summary>
		[DataMember(IsRequired = true)]
		public int Amount { get; }

		/// <summary>
		/// Цена
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Price { get; }

		/// <summary>
		/// Идентификатор источника комбо
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid SourceId { get; }
	}
}
