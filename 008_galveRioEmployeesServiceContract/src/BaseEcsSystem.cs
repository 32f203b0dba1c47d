/*
 * Abstract data contract for one ECS entry in the list response, with two registered subtypes,
 * YandexEcsSystem and OneSyncEcsSystem, each paired with a name under the key type. Subclasses
 * pass all four values through the protected constructor, and the read-only properties keep those
 * values afterwards.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    [DataContract]
    [KnownDerivedType(typeof(YandexEcsSystem), "Yandex", "type")]
    [KnownDerivedType(typeof(OneSyncEcsSystem), "OneSync", "type")]
    public abstract class BaseEcsSystem
    {
        protected BaseEcsSystem(Guid id, CourierCallMode courierCallMode, EcsMode ecsMode, bool isActive)
        {
            Id = id;
            CourierCallMode = courierCallMode;
            EcsMode = ecsMode;
            IsActive = isActive;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// With EmitDefaultValue false, this member and the two below are left out of serialized
        /// output whenever they hold their default value, for example IsActive false.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public CourierCallMode CourierCallMode { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public EcsMode EcsMode { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public bool IsActive { get; }
    }
}
