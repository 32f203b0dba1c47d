#region

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

#endregion

namespace galveRio.PublicApi.Contracts.Reserves
{
    /// <summary>
    ///     Table
    /// </summary>
    [DataContract]
    public class Table
    {
        /// <summary>
        /// Table of a section. Only Name is checked for null; the numbers are taken as given.
        /// </summary>
        public Table(
            Guid id,
            int number,
            string name,
            int seatingCapacity,
            long revision,
            bool isDeleted,
            Guid posId)
        {
            Id = id;
            Number = number;
            // The name may be an empty string, but it must not be null.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            // There is no check against a reserve's GuestsCount, so a reserve may exceed the
            // capacity.
            SeatingCapacity = seatingCapacity;
            // The revision advances incrementally in the same way as the schema revision, so
            // changed tables can be picked up on their own.
            Revision = revision;
            IsDeleted = isDeleted;
            PosId = posId;
        }

        /// <summary>
        ///     Table identifier
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        ///     Table number
        /// </summary>
        [DataMember(IsRequired = true)]
        public int Number { get; }

        /// <summary>
        ///     Name
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }

        /// <summary>
        ///     Seating capacity (how many guests can be sitted at this table)
        /// </summary>
        [DataMember(IsRequired = true)]
        public int SeatingCapacity { get; }

        /// <summary>
        ///     Revision for incremental update
        /// </summary>
        [DataMember(IsRequired = true)]
        public long Revision { get; }

        /// <summary>
        ///     Whether table is deleted. Always false in case of LiveSchemasForPendingReservesData
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsDeleted { get; }
        
        /// <summary>
        /// The value is required on the wire, but the constructor accepts Guid.Empty without
        /// complaint.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid PosId { get; }
    }
}
