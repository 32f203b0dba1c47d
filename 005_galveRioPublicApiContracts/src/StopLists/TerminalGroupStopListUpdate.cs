/*
 * Reports one changed terminal group stop list by its id, with an IsFull flag.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.StopLists
{
    [DataContract, PublicVisibility]
    public class TerminalGroupStopListUpdate
    {
        /// <summary>
        /// Both values are stored without checks.
        /// </summary>
        public TerminalGroupStopListUpdate(Guid id, bool isFull)
        {
            Id = id;
            IsFull = isFull;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public bool IsFull { get; }
    }
}
