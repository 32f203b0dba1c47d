using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees.Ecs
{
    /// <summary>
    /// Response with the ecs entries available to the organization.
    /// </summary>
    [DataContract]
    public class GetEcsListResponse : IWithCorrelationId
    {
        /// <summary>
        /// ecsInfo must not be null; an empty array is accepted.
        /// </summary>
        public GetEcsListResponse(Guid correlationId, BaseEcsSystem[] ecsInfo)
        {
            CorrelationId = correlationId;
            EcsInfo = ecsInfo ?? throw new ArgumentNullException(nameof(ecsInfo));
        }

        /// <summary>
        /// Внутренний идентификатор для трейсинга
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        /// <summary>
        /// Информация об интеграции с braratro для доступных ecs
        /// </summary>
        [DataMember(IsRequired = true)]
        public BaseEcsSystem[] EcsInfo { get; }
    }
}
