/*
 * Request for the couriers of several organizations, together with the role codes to check.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
    [DataContract]
    public class CouriersAndCheckRoleRequest : IByMultipleOrganizations
    {
        public CouriersAndCheckRoleRequest(Guid[] organizationIds, string[] rolesToCheck)
        {
            // Both arrays are checked for null and throw ArgumentNullException, while empty arrays
            // pass. RolesToCheck has a public setter that skips this check.
            OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
            RolesToCheck = rolesToCheck ?? throw new ArgumentNullException(nameof(RolesToCheck));
        }

        /// <summary>
        /// Идентификаторы организаций
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid[] OrganizationIds { get; }

        /// <summary>
        /// Проверяемые роли
        /// </summary>
        [DataMember(IsRequired = true)]
        public string[] RolesToCheck { get; set; }
    }
}
