/*
 * Result of checking one role code on an employee, used as the items of
 * EmployeeWithCheckedRole.CheckRolesResult.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Employees
{
    [DataContract]
    public class RoleCheckResult
    {
        public RoleCheckResult(string checkedRoleCode, bool employeeHasRole)
        {
            // A null code throws ArgumentNullException here, but the public setters can later
            // assign null or change either value.
            CheckedRoleCode = checkedRoleCode ?? throw new ArgumentNullException(nameof(checkedRoleCode));
            EmployeeHasRole = employeeHasRole;
        }

        /// <summary>
        /// Код проверяемой роли
        /// </summary>
        [DataMember(IsRequired = true)]
        public string CheckedRoleCode { get; set; }

        /// <summary>
        /// Сотрудник имеет верную роль
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool EmployeeHasRole { get; set; }
    }
}
