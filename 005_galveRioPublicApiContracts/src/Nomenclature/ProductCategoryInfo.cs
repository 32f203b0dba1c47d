/*
 * Names a product category by Guid and name, with a deletion flag. All three members are required
 * in the contract. Only the name is null-checked, and a null name throws ArgumentNullException.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class ProductCategoryInfo
    {
        public ProductCategoryInfo(
            Guid id,
            string name,
            bool isDeleted)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
            IsDeleted = isDeleted;
        }


        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public string Name { get; }

        [DataMember(IsRequired = true)]
        public bool IsDeleted { get; }
    }
}
