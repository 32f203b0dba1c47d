/*
 * Read-only identifier and name of a terminal group, both marked required when serialized.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts.Front
{
    [DataContract]
    public class TerminalGroup
    {
        public TerminalGroup(Guid id, string name)
        {
            Id   = id;
            // Only Name is checked, and a null name throws ArgumentNullException.
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }
        
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public string Name { get; }
    }
}
