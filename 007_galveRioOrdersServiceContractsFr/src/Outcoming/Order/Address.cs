/*
 * Immutable data-contract postal address made of a required Street, a required house string and
 * optional parts: index, building, flat, entrance, floor, doorphone and Region. The constructor
 * stores every argument as given and rejects only a null street. The optional strings and the
 * region may be null, and their DataMember entries mark them as not required in the payload.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Outcoming.Common;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    [DataContract]
    public sealed class Address
    {
        public Address(
            [NotNull] Street street,
            [CanBeNull] string index,
            [NotNull] string house,
            [CanBeNull] string building,
            [CanBeNull] string flat,
            [CanBeNull] string entrance,
            [CanBeNull] string floor,
            [CanBeNull] string doorphone,
            [CanBeNull] Region region)
        {
            // The throw expression validates and assigns in one step, so a null street raises
            // ArgumentNullException before any other property is set.
            Street = street ?? throw new ArgumentNullException(nameof(street));
            // Index, building, flat, entrance and floor are kept as strings rather than numbers,
            // so values with letters or leading zeros are stored unchanged.
            Index = index;
            House = house;
            Building = building;
            Flat = flat;
            Entrance = entrance;
            Floor = floor;
            Doorphone = doorphone;
            Region = region;
        }

        /// <summary>
        /// Улица
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public Street Street { get; }

        /// <summary>
        /// Индекс
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public string Index { get; }

        /// <summary>
        /// Дом
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public string House { get; }

        /// <summary>
        /// Корпус
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public string Building { get; }

        /// <summary>
        /// Квартира
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public string Flat { get; }

        /// <summary>
        /// Подъезд
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public string Entrance { get; }

        /// <summary>
        /// Этаж
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public string Floor { get; }

        /// <summary>
        /// Домофон
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public string Doorphone { get; }

        /// <summary>
        /// Регион
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public Region Region { get; }
    }
}
