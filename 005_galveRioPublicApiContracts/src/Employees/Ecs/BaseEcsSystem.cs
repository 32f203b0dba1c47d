/*
 * Abstract base for the Ecs system entries returned in the EcsInfo array of GetEcsListResponse.
 * The KnownDerivedType attribute lists YandexEcsSystem with the strings "Yandex" and "type".
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Employees.Ecs
{
    [DataContract]
    [KnownDerivedType(typeof(YandexEcsSystem), "Yandex", "type")]
    public abstract class BaseEcsSystem
    {
        protected BaseEcsSystem(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// Id
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }
    }
}
