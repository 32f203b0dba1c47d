/*
 * Request for one employee's details, identified by an organization id and an employee id. It is
 * immutable and declares IByOrganization.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
    [DataContract]
    public class EmployeeInfoRequest : IByOrganization
    {
        /// <summary>
        /// Both ids are value types, so neither can be null, and the constructor stores them
        /// without further checks.
        /// </summary>
        public EmployeeInfoRequest(Guid organizationId, Guid id)
        {
            OrganizationId = organizationId;
            Id = id;
        }

        /// <summary>
        /// Идентификатор организации.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        /// <summary>
        /// Идентификатор сотрудника.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }
    }
}
