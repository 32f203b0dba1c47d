/*
 * Code and message pair used for claim warnings and errors; only the code is checked for null,
 * although both are marked required.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
    [DataContract]
    public class ClaimError
    {
        public ClaimError(string code, string message)
        {
            Code = code ?? throw new ArgumentNullException(nameof(code));
            Message = message;
        }

        [DataMember(IsRequired = true)]
        public string Code { get; }

        [DataMember(IsRequired = true)]
        public string Message { get; }
    }
}
