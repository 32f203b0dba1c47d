using System;
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebDeliveryRestrictions
{
    /// <summary>
    /// Shape of a delivery area; Layout is read only when Type is Polygon and is ignored for every
    /// other type.
    /// </summary>
    [DataContract]
    public class DeliveryZone
    {
        /// <summary>
        /// Территория доставки
        /// </summary>
        /// <param name="name">Наименование зоны доставки, только для информации</param>
        /// <param name="layout">
        /// Данные территории доставки в формате GeoJSON (без цетра области). Будет обработан, только
        /// если переданный <paramref name="type"/> - Polygon.
        /// Пример: [[[0,0],[0,1],[1,1],[1,0]]]
        /// </param>
        /// <param name="type">
        /// Тип территории зоны доставки, если данное значение не будет равно Polygon, <paramref name="layout"/> будет игнорирован.
        /// Доступные типы:
        /// - Polygon <paramref name="layout"/> задает границы полигона
        /// - Feature <paramref name="layout"/> используется радиус согласно его значению.
        /// </param>
        public DeliveryZone(
            string name,
            string layout,
            string type
        )
        {
            // No argument is checked here, so Type may be null even though the contract marks it
            // as required.
            Name = name;
            Layout = layout;
            Type = type;
        }

        /// <summary>
        /// Наименование зоны доставки
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Name { get; }

        /// <summary>
        /// формат geo json - maplayers.xyz/blog/geojson
        ///
        /// г.Москва, Ленинский маленькая зона
        /// [[[37.561473, 55.703323],[37.658164,55.694725],[37.644751,55.641528],[37.555185,55.649405]]]
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Layout { get; }

        /// <summary>
        /// Тип. Polygon или Feature( для кругового радиуса )
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Type { get; }
    }
}
