using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Скидка
	/// </summary>
	[DataContract]
	public sealed class DiscountItem
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="DiscountItem"/>
		/// </summary>
		/// <param name="discountType"><see cref="DiscountType"/></param>
		/// <param name="sum">Скидка в рублях</param>
		/// <param name="selectivePositions">Список позиций к которым применятся скидка (для селективных скидок)</param>
		/// <exception cref="ArgumentNullException">если <paramref name="discountType"/> равен null</exception>
		public DiscountItem([NotNull] DiscountType discountType, decimal sum, [CanBeNull] Guid[] selectivePositions)
		{
			// DiscountType is required on the wire, so null is rejected here.
			DiscountType = discountType ?? throw new ArgumentNullException(nameof(discountType));
			// Sum is stored as given, with no sign or range check.
			Sum = sum;
			// A null SelectivePositions is allowed and is kept as null; the array is stored by
			// reference.
			SelectivePositions = selectivePositions;
		}

		/// <summary>
		/// Тип скидки
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public DiscountType DiscountType { get; }

		/// <summary>
		/// Скидка в рублях
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Sum { get; }

		/// <summary>
		/// Список позиций к которым применятся скидка (для селективных скидок)
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public Guid[] SelectivePositions { get; }
	}
}
