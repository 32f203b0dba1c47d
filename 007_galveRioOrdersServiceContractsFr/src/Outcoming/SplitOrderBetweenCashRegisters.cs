using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    /// <summary>
    /// Параметр отвечает за возможность расщепления заказа по кассам.
    /// 0 - запрещено(значение по умолчанию)
    /// 1 - разрешено(например при сплитах причин рефаида обычно следует раскидываться по разным кассам)
    /// 2 - обязательно(для случаев, когда нужно получить разные рфиды для разных блюд - оплата в кассе)
    /// </summary>
    [DataContract]
    public enum SplitOrderBetweenCashRegisters
    {
        /// <summary>
        /// Implicit value 0, the default; values follow declaration order.
        /// </summary>
        [EnumMember]
        Disabled,
        [EnumMember]
        Allowed,
        /// <summary>
        /// Required forces the order to be split across cash registers.
        /// </summary>
        [EnumMember]
        Required
    }
}
