using System;
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions
{
    /// <summary>
    /// One zone of a terminal group: schedule, shape and priority; null WorkIntervals means the
    /// group always works and delivery costs 0.
    /// </summary>
    [DataContract]
    public class DeliveryZoneSettings
    {
        /// <summary>
        /// Зона доставки
        /// </summary>
        /// <param name="id">id зоны</param>
        /// <param name="type">Тип зоны, доступные типы приведены в <see cref="OrderServiceType"/></param>
        /// <param name="active">Признак, активна ли зона или нет</param>
        /// <param name="workIntervals">
        /// График работы в данной зоне и соответствующий ему порядок расчета стоимости, если поле не передано или передано в NULL, то группа
        /// терминалов работает всегда и стоимость доставки равна 0
        /// </param>
        /// <param name="deliveryZone">
        /// Территория действия
        /// </param>
        /// <param name="name">Наименование зоны доставки</param>
        /// <param name="priority">
        /// Приоритет зоны доставки, если null то приоритет самый низкий.
        /// Если несколько зон активны одновременно с одинаковым приоритетом, то выбираем терминал из любой зоны.
        /// Если несколько зон активны одновременно, но приоритет разный, то выбираем терминал из зоны с самым высоким
        /// приоритетом.
        /// Если выбранные зоны пересекаются, то итоговый список терминалов - объединение списков терминалов из обоих зон
        /// </param>
        public DeliveryZoneSettings(
            int id,
            string type,
            bool active,
            WorkInterval[] workIntervals,
            DeliveryZone deliveryZone,
            string name,
            int? priority)
        {
            // All values are stored unchecked; an Id of zero or below and a null Type are accepted
            // here.
            Id = id;
            Type = type;
            Active = active;
            WorkIntervals = workIntervals;
            DeliveryZone = deliveryZone;
            Name = name;
            Priority = priority;
        }

        /// <summary>
        /// ID зоны, число > 0
        /// </summary>
        [DataMember(IsRequired = true)]
        public int Id { get; }

        /// <summary>
        /// Тип зоны
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Type { get; }

        /// <summary>
        /// Признак, активна ли зона или нет
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool Active { get; }

        /// <summary>
        /// График работы в данной зоне и соответствующий ему порядок расчета стоимости, если поле не
        /// передано или передано в NULL, то группа терминалов работает всегда и стоимость доставки равна 0
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public WorkInterval[] WorkIntervals { get; }

        /// <summary>
        /// Территория доставки
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DeliveryZone? DeliveryZone { get; }

        /// <summary>
        /// Optional display name; when null it is left out of the output.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Name { get; }

        /// <summary>
        /// Null means the lowest priority; among active zones with the same priority any zone's
        /// terminal may be chosen.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public int? Priority { get; }
    }
}
