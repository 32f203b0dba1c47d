using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Common
{
    /// <summary>
    /// Вид типа оплаты
    /// </summary>
    [DataContract]
    public enum PaymentTypeKind
    {
        /// <summary>
        /// Тип оплаты неизвестен
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Оплата наличными
        /// </summary>
        [EnumMember]
        Cash,
        
        /// <summary>
        /// Оплата банковской картой
        /// </summary>
        [EnumMember]
        Card,

        /// <summary>
        /// Оплата в кредит
        /// </summary>
        [EnumMember]
        Credit,
        
        /// <summary>
        /// Списание
        /// </summary>
        [EnumMember]
        Writeoff,
        
        /// <summary>
        /// Ваучер
        /// </summary>
        [EnumMember]
        Voucher,
        
        /// <summary>
        /// Внешнее средство платежа
        /// </summary>
        [EnumMember]
        External
    }
}
