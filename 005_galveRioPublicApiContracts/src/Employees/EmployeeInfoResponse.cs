/*
 * Response that wraps a single EmployeeInfo together with a CorrelationId for tracing, both fixed
 * at construction.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
    [DataContract]
    public class EmployeeInfoResponse : IWithCorrelationId
    {
        public EmployeeInfoResponse(Guid correlationId, EmployeeInfo employeeInfo)
        {
            CorrelationId = correlationId;
            // A null EmployeeInfo throws ArgumentNullException, so a response built through this
            // constructor always carries an employee record.
            EmployeeInfo = employeeInfo ?? throw new ArgumentNullException(nameof(employeeInfo));
        }

        /// <summary>
        /// Внутренний идентификатор для трейсинга
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }

        /// <summary>
        /// Информация о сотруднике
        /// </summary>
        [DataMember(IsRequired = true)]
        public EmployeeInfo EmployeeInfo { get; }
    }
}
