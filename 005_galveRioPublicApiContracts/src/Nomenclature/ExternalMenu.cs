/*
 * Pairs a string id with a name for one external menu, as listed in MenusDataResponse. Both are
 * required in the contract, but the constructor stores nulls unchecked.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class ExternalMenu
    {
        public ExternalMenu(
            string id,
            string name)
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
