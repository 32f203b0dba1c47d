/*
 * Response listing terminal group ids. It carries no CorrelationId.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Employees
{
    [DataContract]
    public class GetTerminalGroupsOfEmployeeResponse
    {
        public GetTerminalGroupsOfEmployeeResponse(Guid[] terminalGroupIds)
        {
            // Null throws ArgumentNullException, while an empty array is accepted and cannot be
            // replaced afterwards.
            TerminalGroupIds = terminalGroupIds ?? throw new ArgumentNullException(nameof(terminalGroupIds));
        }

        [DataMember(IsRequired = true)]
        public Guid[] TerminalGroupIds { get; }
    }
}
