using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Карта скидок
	/// </summary>
	[DataContract]
	public sealed class DiscountCard
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="DiscountCard"/>
		/// </summary>
		/// <param name="number">Номер карты скидок</param>
		/// <param name="id">Id карты скидок</param>
		/// <exception cref="ArgumentNullException">если <paramref name="number"/> равен null</exception>
		public DiscountCard([NotNull] string number, Guid id)
		{
			// Number is a required data member, so the constructor rejects null instead of letting
			// an object that would fail the contract be built.
			Number = number ?? throw new ArgumentNullException(nameof(number));
			// Id is a value type and is never checked; Guid.Empty passes through.
			Id = id;
		}

		/// <summary>
		/// Номер карты скидок
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public string Number { get; }

		/// <summary>
		/// Id карты скидок
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; }
	}
}
