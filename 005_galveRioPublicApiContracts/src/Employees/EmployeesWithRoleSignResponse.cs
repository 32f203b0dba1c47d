/*
 * Response for role-checked employees. Its entries are RmsItemsResponseWrapper of
 * EmployeeWithCheckedRole, so each employee carries both its Employee fields and its
 * RoleCheckResult array.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
    [DataContract]
    public class EmployeesWithRoleSignResponse: IWithCorrelationId
    {
        public EmployeesWithRoleSignResponse(Guid correlationId, RmsItemsResponseWrapper<EmployeeWithCheckedRole>[] employeesWithCheckRoles)
        {
            CorrelationId = correlationId;
            // Null throws ArgumentNullException. Neither the array reference nor the CorrelationId
            // can change after construction.
            EmployeesWithCheckRoles = employeesWithCheckRoles ?? throw new ArgumentNullException(nameof(employeesWithCheckRoles));
        }

        /// <summary>
        /// Внутренний идентификатор для трейсинга
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        /// <summary>
        /// Список идентификаторов и описаний сотрудников, вошедших в поисковое условие
        /// </summary>
        [DataMember(IsRequired = true)]
        public RmsItemsResponseWrapper<EmployeeWithCheckedRole>[] EmployeesWithCheckRoles { get; }
    }
}
