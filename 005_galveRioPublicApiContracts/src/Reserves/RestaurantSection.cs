using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Reserves
{
    /// <summary>
    ///		Restaraunt section (Terminal group is for braratroServer backward compatibility)
    /// </summary>
    [DataContract]
    public class RestaurantSection
    {
        /// <summary>
        /// Section of a hall. Name and Tables must be present, while Schema may be null.
        /// </summary>
        public RestaurantSection(
            Guid id,
            Guid terminalGroupId,
            string name,
            Table[] tables,
            SectionSchema schema)
        {
            Id = id;
            TerminalGroupId = terminalGroupId;
            Name = name ?? throw new ArgumentNullException(nameof(name));
            // A section with no tables is represented by an empty array, never by null.
            Tables = tables ?? throw new ArgumentNullException(nameof(tables));
            // The schema is not checked for null here, unlike Name and Tables, because its absence
            // is legal.
            Schema = schema;
        }

        /// <summary>
        ///		Section identifier
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        ///		Parent terminal group identifier
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid TerminalGroupId { get; }

        /// <summary>
        ///		Name
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }

        /// <summary>
        ///     Array of tables
        /// </summary>
        [DataMember(IsRequired = true)]
        public Table[] Tables { get; }

        /// <summary>
        ///     Section schema. NULL in case of event if schema doeasn't exist
        /// </summary>
        [DataMember(IsRequired = false)]
        public SectionSchema Schema { get; }
    }
}
