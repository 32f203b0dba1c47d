using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Регион
	/// </summary>
	[DataContract]
	public sealed class Region
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="Region"/>
		/// </summary>
		/// <param name="id">Уникальный идентификатор</param>
		/// <param name="name">Имя региона</param>
		/// <exception cref="ArgumentNullException">если <paramref name="name"/> равен null</exception>
		public Region(Guid id, [NotNull] string name)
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
		/// Имя региона
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public string Name { get; }
	}
}
