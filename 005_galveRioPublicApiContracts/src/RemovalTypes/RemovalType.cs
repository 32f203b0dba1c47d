/*
 * Describes one removal type: a required id and name, an optional comment, and flags for whom a
 * write-off may be charged to, whether a reason is required, whether it is manual and whether it
 * is deleted. Only the name is null-checked, so the comment may be null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.RemovalTypes
{
    [DataContract]
    public class RemovalType
    {
        public RemovalType(Guid id, string name, string comment, bool canWriteoffToCafe, bool canWriteoffToWaiter, bool canWriteoffToUser,
        bool reasonRequired, bool manual, bool isDeleted)
        {
            Id = id;
            // Name is the one argument checked for null, matching its required mark; an empty
            // string still passes.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Comment = comment;
            CanWriteoffToCafe = canWriteoffToCafe;
            CanWriteoffToWaiter = canWriteoffToWaiter;
            CanWriteoffToUser = canWriteoffToUser;
            ReasonRequired = reasonRequired;
            Manual = manual;
            IsDeleted = isDeleted;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        /// <summary>
        /// Optional and unchecked, so null is a valid value here.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Comment { get; set; }

        [DataMember(IsRequired = false)]
        public bool CanWriteoffToCafe { get; set; }

        [DataMember(IsRequired = false)]
        public bool CanWriteoffToWaiter { get; set; }

        [DataMember(IsRequired = false)]
        public bool CanWriteoffToUser { get; set; }

        [DataMember(IsRequired = false)]
        public bool ReasonRequired { get; set; }

        [DataMember(IsRequired = false)]
        public bool Manual { get; set; }

        [DataMember(IsRequired = false)]
        public bool IsDeleted { get; set; }
    }
}
