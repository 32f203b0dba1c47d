using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Incoming.MobileOrdersSync;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming
{
	/// <summary>
	/// Изменения заказов
	/// </summary>
	[DataContract]
	public sealed class MobileOrdersSyncRequest
    {
        /// <summary>
        /// Создаёт экземпляр класса <see cref="MobileOrdersSyncRequest"/>
        /// </summary>
        /// <param name="changedDeliveries">Обновленные заказы</param>
        /// <param name="syncRevision">Ревизия, максимальное значение, полученное ранее</param>
        /// <exception cref="ArgumentNullException">если <paramref name="changedDeliveries"/> равен null</exception>
		public MobileOrdersSyncRequest([NotNull] UpdatedDeliveryOrder[] changedDeliveries, long syncRevision)
        {
            // ChangedDeliveries must not be null but may be empty; the array is stored by
            // reference.
            ChangedDeliveries = changedDeliveries ?? throw new ArgumentNullException(nameof(changedDeliveries));
            // SyncRevision is the highest revision received earlier; it is stored as given, with
            // no check for zero or negative values.
            SyncRevision = syncRevision;
        }

        /// <summary>
        /// Обновленные заказы
        /// </summary>
        [DataMember(IsRequired = true), NotNull]
        public UpdatedDeliveryOrder[] ChangedDeliveries { get; }

        /// <summary>
        /// Ревизия, максимальное значение, полученное ранее
        /// </summary>
        [DataMember(IsRequired = true)]
        public long SyncRevision { get; }
    }
}
