/*
 * Request and response pair for active courier locations on a delivery map. The request carries
 * organization ids and terminal group ids. The response carries a tracing CorrelationId and an
 * array of ActiveCourierLocationForDeliveryMap. Both types are immutable once built.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
    [DataContract]
    public class GetActiveCourierLocationsForDeliveryMapRequest : IByMultipleOrganizations
    {
        /// <summary>
        /// Neither array is checked here, so both may be null; unlike the response below, this
        /// constructor never throws.
        /// </summary>
        public GetActiveCourierLocationsForDeliveryMapRequest(Guid[] organizationIds, Guid[] terminalGroupIds)
        {
            OrganizationIds = organizationIds;
            TerminalGroupIds = terminalGroupIds;
        }

        /// <summary>
        /// Идентификаторы организаций
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid[] OrganizationIds { get; }

        /// <summary>
        /// Идентификаторы групп терминалов. Если null - значит для всех
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid[] TerminalGroupIds { get; }
    }

    [DataContract]
    public class GetActiveCourierLocationsForDeliveryMapResponse : IWithCorrelationId
    {
        public GetActiveCourierLocationsForDeliveryMapResponse(Guid correlationId, ActiveCourierLocationForDeliveryMap[] activeCourierLocations)
        {
            CorrelationId = correlationId;
            // The response rejects a null locations array with ArgumentNullException, while an
            // empty array is accepted.
            ActiveCourierLocations = activeCourierLocations ?? throw new ArgumentNullException(nameof(activeCourierLocations));
        }

        /// <summary>
        /// Внутренний идентификатор для трейсинга
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        /// <summary>
        /// Локации курьеров
        /// </summary>
        [DataMember(IsRequired = true)]
        public ActiveCourierLocationForDeliveryMap[] ActiveCourierLocations { get; }
    }
}
