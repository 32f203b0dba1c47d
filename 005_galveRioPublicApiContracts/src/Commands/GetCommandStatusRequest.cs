/*
 * Status query for one command: it names the organization and the correlation id the command is
 * tracked by. Neither id is validated, so Guid.Empty is accepted for both.
 */
namespace galveRio.PublicApi.Contracts.Commands
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class GetCommandStatusRequest : IByOrganization
    {
        public GetCommandStatusRequest(Guid organizationId, Guid correlationId)
        {
            this.OrganizationId = organizationId;
            this.CorrelationId = correlationId;
        }

        /// <summary>
        /// Идентификатор организации
        /// </summary>
        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid OrganizationId { get; }

        /// <summary>
        /// Корреляционный идентификатор команды для вызова
        /// </summary>
        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid CorrelationId { get; }
    }
}
