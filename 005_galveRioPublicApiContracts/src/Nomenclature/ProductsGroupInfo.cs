/*
 * Describes one group in the product tree. It adds images, a parent link, a sort order, a
 * menu-inclusion flag and a group-modifier flag to the shared fields of
 * AbstractProductTreeEntityInfo. ImageLinks must be non-null, the base checks name, and a null
 * ParentGroup is allowed. IsGroupModifier alone has a public setter, so it is the only member that
 * can change after construction.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class ProductsGroupInfo : AbstractProductTreeEntityInfo
    {
        public ProductsGroupInfo(
            Guid id,
            string name,
            string[] imageLinks,
            int order,
            bool isIncludedInMenu,
            Guid? parentGroup,
            string code,
            string description,
            string additionalInfo,
            string[] tags,
            bool isDeleted,
            string seoDescription,
            string seoText,
            string seoKeywords,
            string seoTitle,
            bool isGroupModifier
        ) : base(id, name, code, description, additionalInfo, tags, isDeleted, seoDescription, seoText, seoKeywords, seoTitle)
        {
            ImageLinks = imageLinks ?? throw new ArgumentNullException(nameof(imageLinks));
            ParentGroup = parentGroup;
            Order = order;
            IsIncludedInMenu = isIncludedInMenu;
            IsGroupModifier = isGroupModifier;
        }

        [DataMember(IsRequired = true)]
        public string[] ImageLinks { get; }

        [DataMember(IsRequired = false)]
        public Guid? ParentGroup { get; }

        /// <summary>
        /// Order is not validated, so groups may share the same value.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int Order { get; }

        [DataMember(IsRequired = true)]
        public bool IsIncludedInMenu { get; }

        [DataMember(IsRequired = true)]
        public bool IsGroupModifier { get; set; }
    }
}
