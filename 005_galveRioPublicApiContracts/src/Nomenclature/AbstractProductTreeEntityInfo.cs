/*
 * Holds the fields shared by products and product groups: identity, name, optional code and
 * description, tags, a deletion flag and four SEO strings. ProductInfo and ProductsGroupInfo pass
 * these through their own constructors to the protected one here, because the class is abstract
 * and cannot be built on its own. Only Name is guarded against null; Tags and the other fields are
 * stored as given.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public abstract class AbstractProductTreeEntityInfo
    {
        /// <summary>
        /// The parameter order (name before code) differs from the assignment order below. Derived
        /// classes must therefore pass arguments by this signature, as both derived constructors do
        /// with base(id, name, code, ...).
        /// </summary>
        protected AbstractProductTreeEntityInfo(
            Guid id,
            string name,
            string code,
            string description,
            string additionalInfo,
            string[] tags,
            bool isDeleted,
            string seoDescription,
            string seoText,
            string seoKeywords,
            string seoTitle)
        {
            Id = id;
            Code = code;
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Description = description;
            AdditionalInfo = additionalInfo;
            Tags = tags;
            IsDeleted = isDeleted;
            SeoDescription = seoDescription;
            SeoText = seoText;
            SeoKeywords = seoKeywords;
            SeoTitle = seoTitle;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = false)]
        public string Code { get; }

        [DataMember(IsRequired = true)]
        public string Name { get; }

        [DataMember(IsRequired = false)]
        public string Description { get; }

        [DataMember(IsRequired = false)]
        public string AdditionalInfo { get; }

        [DataMember(IsRequired = false)]
        public string[] Tags { get; }

        [DataMember(IsRequired = false)]
        public bool IsDeleted { get; }

        [DataMember(IsRequired = false)]
        public string SeoDescription { get; }

        [DataMember(IsRequired = false)]
        public string SeoText { get; }

        [DataMember(IsRequired = false)]
        public string SeoKeywords { get; }

        [DataMember(IsRequired = false)]
        public string SeoTitle { get; }
    }
}
