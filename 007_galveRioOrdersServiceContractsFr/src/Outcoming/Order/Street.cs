using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Улица
	/// </summary>
	[DataContract]
	public sealed class Street
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="Street"/>
		/// </summary>
		/// <param name="id">Уникальный идентификатор</param>
		/// <param name="name">Имя улицы</param>
		/// <param name="city">Город <see cref="City"/></param>
		/// <exception cref="ArgumentNullException">если <paramref name="name"/> или <paramref name="city"/> равны null</exception>
		public Street(Guid id, [NotNull] string name, [NotNull] City city)
		{
			Id = id;
			// Name is checked first, so when both name and city are null the exception names the
			// name argument.
			Name = name ?? throw new ArgumentNullException(nameof(name));
			// City is a required nested contract, so a street cannot exist without one.
			City = city ?? throw new ArgumentNullException(nameof(city));
		}

		/// <summary>
		/// Уникальный идентификатор
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		/// <summary>
		/// Имя улицы
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public string Name { get; }

		/// <summary>
		/// Город
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public City City { get; }
	}
}
