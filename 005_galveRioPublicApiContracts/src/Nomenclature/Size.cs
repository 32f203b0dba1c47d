/*
 * Names a product size by Guid, with an optional priority and a default flag. Only the name is
 * null-checked. Id and Name carry a bare DataMember, so unlike most identifiers here they are not
 * marked required. Priority and IsDefault default to null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class Size
    {
        public Size(
            Guid id,
            string name,
            int? priority = null,
            bool? isDefault = null)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Priority = priority;
            IsDefault = isDefault;
        }
        
        [DataMember]
        public Guid Id { get; }

        [DataMember]
        public string Name { get; }
        
        [DataMember(IsRequired = false)]
        public int? Priority { get; }
        
        [DataMember(IsRequired = false)]
        public bool? IsDefault { get; }
    }
}
