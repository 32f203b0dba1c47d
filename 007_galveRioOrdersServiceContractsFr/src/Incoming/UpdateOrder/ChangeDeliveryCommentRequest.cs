using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder;

/// <summary>
/// Изменить комментарий к доставке
/// </summary>
[DataContract]
public class ChangeDeliveryCommentRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="comment">Комментарий</param>
    public ChangeDeliveryCommentRequest(
        Guid orderId,
        string comment)
    {
        OrderId = orderId;
        // A null comment throws. To clear the comment, an empty string has to be sent instead.
        Comment = comment ?? throw new ArgumentNullException(nameof(comment));
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Комментарий
    /// </summary>
    [DataMember(IsRequired = true)]
    public string Comment { get; }
}
