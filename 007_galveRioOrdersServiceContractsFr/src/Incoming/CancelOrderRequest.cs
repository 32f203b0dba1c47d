using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Отменить заказ
/// </summary>
[DataContract]
public class CancelOrderRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="movedOrderId">Id заказа, в который перенесены предполагаемые оплаты (если необходимо)</param>
    /// <param name="cancelCauseId">Id причины отмены</param>
    /// <param name="cancelComment">Комментарий к отмене</param>
    /// <param name="removalTypeId">Id способа учета</param>
    /// <param name="removalComment">Комментарий к способу учета</param>
    /// <param name="userIdForWriteoff">Id клиента, на которого будет списана сумма заказа(если указан способ учета "Списание на зарплату")</param>
    public CancelOrderRequest(
        Guid orderId, 
        Guid? movedOrderId, 
        Guid? cancelCauseId, 
        string cancelComment, 
        Guid? removalTypeId,
        string removalComment,
        Guid? userIdForWriteoff)
    {
        // Nothing is validated here, so every cancellation detail is optional. That includes the
        // cause, the removal type and the write-off user, even though UserIdForWriteoff only
        // matters for the salary write-off removal type.
        OrderId = orderId;
        MovedOrderId = movedOrderId;
        CancelCauseId = cancelCauseId;
        // CancelComment and RemovalComment are marked EmitDefaultValue = false, so a null comment
        // is omitted from the payload rather than sent as null.
        CancelComment = cancelComment;
        RemovalTypeId = removalTypeId;
        RemovalComment = removalComment;
        UserIdForWriteoff = userIdForWriteoff;
    }

    /// <summary>
    /// Id заказа
    /// </summary>
    [DataMember(IsRequired = true)]
    public Guid OrderId { get; }

    /// <summary>
    /// Id заказа, в который перенесены предполагаемые оплаты (если необходимо)
    /// </summary>
    [DataMember(IsRequired = false)]
    public Guid? MovedOrderId { get; }
    
    /// <summary>
    /// Id причины отмены
    /// </summary>
    [DataMember(IsRequired = false)]
    public Guid? CancelCauseId { get; }
    
    /// <summary>
    /// Комментарий к отмене
    /// </summary>
    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public string CancelComment { get; }
    
    /// <summary>
    /// Id способа учета
    /// </summary>
    [DataMember(IsRequired = false)]
    public Guid? RemovalTypeId { get; }
    
    /// <summary>
    /// Комментарий к способу учета
    /// </summary>
    [DataMember(IsRequired = false, EmitDefaultValue = false)]
    public string RemovalComment { get; }

    /// <summary>
    /// Id клиента, на которого будет списана сумма заказа(если указан способ учета "Списание на зарплату")
    /// </summary>
    [DataMember(IsRequired = false)]
    public Guid? UserIdForWriteoff { get; }
}
