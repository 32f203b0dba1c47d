using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions
{
    /// <summary>
    /// Какие дома по таблице ограничений считаются доступными для доставки
    /// </summary>
    [DataContract]
    public enum HousesRangeType
    {
        /// <summary>
        /// Все дома невключая Exclude.
        /// Типичный пример: бесплатно везем <включительно всю улицу> по НовоИзмаиловскому проезду.
        /// Type=All, LowerValue==null, HigherValue==null -> True.
        /// Но это иллюстрируется таблицей: 
        /// 1 строка: Type=All, LowerValue==null, HigherValue==null
        /// 2 строка: Type=Even, ExcludeHouseNumbers="1"
        /// 3 строка: Type=Odd, ExcludeHouseNumbers="1"
        /// </summary>
        [EnumMember]
        All = 0,
        
        /// <summary>
        /// Дома с четными номерами в указанном диапазоне. 
        /// Если тип=Even && (LowerValue==null && HigherValue==null), то далее логика работает также, как и с типом All. 
        /// В NBO это делается перевыбором оператором типа в Even, хотя можно было бы поставить All.
        /// </summary>
        [EnumMember]
        Even = 1,
        
        /// <summary> 
        /// Дома с нечетными номерами в указанном диапазоне
        /// </summary>
        [EnumMember]
        Odd = 2,

        /// <summary>
        /// Только дома из указанных значений. 
        /// Использовать поля и типы House*, пропуская Lower-, Higher- и Exclude-.
        /// </summary>
        [EnumMember]
        SpecificNumbers = 3
    }
}
