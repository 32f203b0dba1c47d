/*
 * Request to open a personal session for one employee at a terminal group of an organization,
 * optionally with a role. It is immutable once built and declares IByOrganization.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
    [DataContract]
    public class OpenPersonalSessionRequest : IByOrganization
    {
        public OpenPersonalSessionRequest(Guid organizationId, Guid terminalGroupId, Guid employeeId, Guid? roleId)
        {
            OrganizationId = organizationId;
            TerminalGroupId = terminalGroupId;
            EmployeeId = employeeId;
            RoleId = roleId;
        }

        /// <summary>
        /// Идентификатор организации.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        [DataMember(IsRequired = true)]
        public Guid TerminalGroupId { get; }

        [DataMember(IsRequired = true)]
        public Guid EmployeeId { get; }

        /// <summary>
        /// RoleId is nullable and optional in the contract, so a request may carry no role at all;
        /// the other three ids are required.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? RoleId { get; }
    }
}
