using System;
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions
{
    /// <summary>
    /// Zone rules of a terminal group: id, priority, type and schedule; null WorkIntervals means
    /// the group always works and delivery costs 0.
    /// </summary>
    [DataContract]
    public class ZoneSettings //зона - место, в котором можно сделать заказ
    {
        /// <summary>
        /// Правила зоны
        /// </summary>
        /// <param name="id">ID терминальной зоны</param>
        /// <param name="name">Наименование терминальной зоны</param>
        /// <param name="priority">
        /// Если приоритет зоны доставки, если null то приоритет самый низкий.
        /// Если несколько зон активны одновременно с одинаковым приоритетом, то выбираем терминал из любой зоны.
        /// Если несколько зон активны одновременно, но приоритет разный, то выбираем терминал из зоны с самым высоким
        /// приоритетом.
        /// Если выбранные зоны пересекаются, то итоговый список терминалов - объединение списков терминалов из обоих зон
        /// </param>
        /// <param name="type">Тип</param>
        /// <param name="workIntervals">
        /// График работы в данной зоне и соответствующий ему порядок расчета стоимости, если поле не передано или передано
        /// в NULL, то группа терминалов работает всегда и стоимость доставки равна 0
        /// </param>
        public ZoneSettings(
            int id,
            string name,
            int? priority,
            string type,
            WorkInterval[] workIntervals)
        {
            // Only Type is checked for null, as the one required reference member.
            Id = id;
            Name = name;
            Priority = priority;
            Type = type ?? throw new ArgumentNullException(nameof(type));
            WorkIntervals = workIntervals;
        }

        /// <summary>
        /// ID терминальной зоны
        /// </summary>
        [DataMember(IsRequired = true)]
        public int Id { get; }

        /// <summary>
        /// Наименование терминальной зоны
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Name { get; }

        /// <summary>
        /// Если приоритет зоны доставки, если null то приоритет самый низкий.
        /// Если несколько зон активны одновременно с одинаковым приоритетом, то выбираем терминал из любой зоны.
        /// Если несколько зон активны одновременно, но приоритет разный, то выбираем терминал из зоны с самым высоким приоритетом.
        /// Если выбранные зоны пересекаются, то итоговый список терминалов - объединение списков терминалов из обоих зон
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public int? Priority { get; }

        /// <summary>
        /// Тип
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Type { get; }

        /// <summary>
        /// Optional schedule; when null it is left out of the output.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public WorkInterval[]? WorkIntervals { get; }
    }
}
