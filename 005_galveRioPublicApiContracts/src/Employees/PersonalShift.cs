/*
 * Immutable description of one personal shift: its id, its terminal group, whether it is open, and
 * an optional role.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Employees
{
    [DataContract]
    public class PersonalShift
    {
        public PersonalShift(Guid id, Guid? roleId, bool opened, Guid terminalGroupId)
        {
            Id = id;
            RoleId = roleId;
            Opened = opened;
            TerminalGroupId = terminalGroupId;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// With EmitDefaultValue set to false, a null RoleId is left out of the serialized form
        /// rather than written as null.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Guid? RoleId { get; }

        [DataMember(IsRequired = true)]
        public bool Opened { get; }

        [DataMember(IsRequired = true)]
        public Guid TerminalGroupId { get; }
    }
}
