using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Описание сведений об удалении блюда или модификатора из заказа.
    /// </summary>
    [DataContract]
    public sealed class ItemDeletedInfo
    {
        /// <summary>
        /// Items and modifiers point to this through their optional Deleted property. The deletion
        /// method itself must be non-null.
        /// </summary>
        public ItemDeletedInfo(DeletionMethod deletionMethod)
        {
            DeletionMethod = deletionMethod ?? throw new ArgumentNullException(nameof(deletionMethod));
        }

        /// <summary>
        /// Тип удаления блюда или модификатора из заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DeletionMethod DeletionMethod { get; }
    }
}
