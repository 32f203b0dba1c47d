/*
 * Request holding only the id of the employee whose terminal groups are asked for. Unlike most
 * requests here, it declares no organization interface.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Employees
{
    [DataContract]
    public class GetTerminalGroupsOfEmployeeRequest
    {
        public GetTerminalGroupsOfEmployeeRequest(Guid employeeId)
        {
            EmployeeId = employeeId;
        }

        [DataMember(IsRequired = true)]
        public Guid EmployeeId { get; }
    }
}
