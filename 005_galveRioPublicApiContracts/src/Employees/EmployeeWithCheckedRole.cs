/*
 * Employee extended with the outcome of role checks. The base constructor stores the personal
 * fields, and this sealed subtype adds an array of RoleCheckResult items.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Employees
{
    [DataContract]
    public sealed class EmployeeWithCheckedRole : Employee
    {
        public EmployeeWithCheckedRole(
            Guid id, 
            string firstName,
            string middleName,
            string lastName,
            string displayName,
            string code,
            bool isDeleted,
            RoleCheckResult[] checkRolesResult) : base(id, firstName, middleName, lastName, displayName, code, isDeleted)
        {
            // A null array throws ArgumentNullException even though the member is marked optional
            // in the contract; an empty array is accepted.
            CheckRolesResult = checkRolesResult ?? throw new ArgumentNullException(nameof(checkRolesResult));
        }

        /// <summary>
        /// Результаты проверки наличия ролей
        /// </summary>
        [DataMember(IsRequired = false)]
        public RoleCheckResult[] CheckRolesResult { get;  }
    }
}
