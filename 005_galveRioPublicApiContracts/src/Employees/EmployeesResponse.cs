/*
 * Response that returns Employee records as an array of RmsItemsResponseWrapper of Employee
 * entries, along with a tracing CorrelationId. It is immutable after construction.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
    [DataContract]
    public class EmployeesResponse:IWithCorrelationId
    {
        public EmployeesResponse(Guid correlationId, RmsItemsResponseWrapper<Employee>[] employees)
        {
            CorrelationId = correlationId;
            // A null array throws ArgumentNullException, while an empty array is accepted.
            Employees = employees ?? throw new ArgumentNullException(nameof(employees));
        }

        /// <summary>
        /// Внутренний идентификатор для трейсинга
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        /// <summary>
        /// Список идентификаторов и описаний сотрудников
        /// </summary>
        [DataMember(IsRequired = true)]
        public RmsItemsResponseWrapper<Employee>[] Employees { get; }
    }
}
