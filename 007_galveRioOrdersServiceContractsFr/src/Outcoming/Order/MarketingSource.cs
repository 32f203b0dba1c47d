using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Маркетинговый источник
	/// </summary>
	[DataContract]
	public sealed class MarketingSource
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="MarketingSource"/>
		/// </summary>
		/// <param name="id">Уникальный идентификатор</param>
		/// <param name="name">Имя источника</param>
		/// <exception cref="ArgumentNullException">если <paramref name="name"/> равен null</exception>
		public MarketingSource(Guid id, [NotNull] string name)
		{
			Id = id;
			// Name must be non-null to match its required data member; Id is not validated.
			Name = name ?? throw new ArgumentNullException(nameof(name));
		}

		/// <summary>
		/// Уникальный идентификатор
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		/// Имя источника
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public string Name { get; }
	}
}
