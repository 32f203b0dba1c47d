/*
 * Request asking about one employee's personal session at a terminal group of an organization. All
 * three ids are required and fixed at construction.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
    [DataContract]
    public class GetPersonalSessionInfoRequest : IByOrganization
    {
        public GetPersonalSessionInfoRequest(Guid organizationId, Guid terminalGroupId, Guid employeeId)
        {
            OrganizationId = organizationId;
            TerminalGroupId = terminalGroupId;
            EmployeeId = employeeId;
        }

        /// <summary>
        /// Идентификатор организации.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        /// <summary>
        /// TerminalGroupId and EmployeeId are non-nullable Guids, so both are always present, and
        /// their values get no further check.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid TerminalGroupId { get; }

        [DataMember(IsRequired = true)]
        public Guid EmployeeId { get; }
    }
}
