/*
 * Pairs a string id with a display name for a price category, as listed in MenusDataResponse.
 * Nulls are stored unchecked even though both members are required.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class PriceCategory
    {
        public PriceCategory(string id, string name)
        {
            Id = id;
            Name = name;
        }

        [DataMember(IsRequired = true)]
        public string Id { get; }

        [DataMember(IsRequired = true)]
        public string Name { get; }
    }
}
