using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Информация об удалении позиции в заказе
	/// </summary>
	[DataContract]
	public sealed class ItemDeletedInfo
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="ItemDeletedInfo"/>
		/// </summary>
		/// <exception cref="ArgumentNullException">если <paramref name="deletionMethod"/> равен null</exception>
		public ItemDeletedInfo([NotNull] DeletionMethod deletionMethod)
		{
			// DeletionMethod is the only member of this contract, so a null would leave the object
			// with nothing to say; it is rejected.
			DeletionMethod = deletionMethod ?? throw new ArgumentNullException(nameof(deletionMethod));
		}

		/// <summary>
		/// Метод удаления позиции
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public DeletionMethod DeletionMethod { get; }
	}
}
