using System;
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions
{
    /// <summary>
    /// A time window on the given days with its cost rules; Days must not be null, though it may be
    /// empty.
    /// </summary>
    [DataContract]
    public class WorkInterval
    {
        /// <summary>
        /// Интервал доступности зоны для доставки
        /// </summary>
        /// <param name="days">Дни, когда доступен данный график, например [1,2,3] - с понедельника по среду включительно</param>
        /// <param name="open">часы, минуты начала доступности данного графика в формате m:hh.mm - колбеки слали в таком формате</param>
        /// <param name="close">часы, минуты окончания доступности данного графика в формате d.hh.mm[:ss[.fff]]</param>
        /// <param name="costRules">Правила расчета стоимости доставки</param>
        /// <param name="deliveryDuration">
        /// Длительность доставки - предполагаемый интервал времени от получения заказа до
        /// закрытия его в braratro
        /// </param>
        public WorkInterval(
            DayOfWeek[] days,
            TimeSpan open,
            TimeSpan close,
            CostRule[] costRules,
            int? deliveryDuration
        )
        {
            // Days is the only argument checked for null; CostRules and DeliveryDuration are
            // optional.
            Days = days ?? throw new ArgumentNullException(nameof(days));
            Open = open;
            // Open and Close are not compared, so a Close earlier than Open is accepted as given.
            Close = close;
            CostRules = costRules;
            DeliveryDuration = deliveryDuration;
        }

        /// <summary>
        /// Дни, когда доступен данный график, например [1,2,3] - с понедельника по среду включительно
        /// </summary>
        [DataMember(IsRequired = true)]
        public DayOfWeek[] Days { get; }

        /// <summary>
        /// часы, минуты начала доступности данного графика в формате m:hh.mm - колбеки слали в таком формате
        /// </summary>
        [DataMember(IsRequired = true)]
        public TimeSpan Open { get; }

        /// <summary>
        /// часы, минуты окончания доступности данного графика в формате d.hh.mm[:ss[.fff]]
        /// </summary>
        [DataMember(IsRequired = true)]
        public TimeSpan Close { get; }

        /// <summary>
        /// Правила расчета стоимости доставки
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public CostRule[] CostRules { get; }

        /// <summary>
        /// Длительность доставки - предполагаемый интервал времени от получения заказа до закрытия его в braratro
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public int? DeliveryDuration { get; }
    }
}
