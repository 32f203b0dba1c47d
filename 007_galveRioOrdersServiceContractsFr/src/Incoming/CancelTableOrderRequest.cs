using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming;

/// <summary>
/// Отмена заказа по столу
/// </summary>
[DataContract]
public class CancelTableOrderRequest
{
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="orderId">Id заказа</param>
    /// <param name="removalTypeId">Id способа учета</param>
    /// <param name="removalComment">Комментарий к способу учета</param>
    /// <param name="userIdForWriteoff">Id клиента, на которого будет списана сумма заказа(если указан способ учета "Списание на зарплату")</param>
    public CancelTableOrderRequest(
        Guid orderId, 
        Guid? removalTypeId,
        string removalComment,
        Guid? userIdForWriteoff)
    {
        // This is the table-order counterpart of the order cancellation, without a moved order or
        // cancel cause. All three accounting fields are optional, and the comment is omitted when
        // null.
        OrderId = orderId;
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
