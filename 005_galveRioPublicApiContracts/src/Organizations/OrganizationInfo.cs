/*
 * Abstract organization summary shared by the Simple and Extended forms; the KnownDerivedType
 * attributes map each subclass to a string value under "responseType".
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Organizations
{
    [DataContract]
    [KnownDerivedType(typeof(SimpleOrganizationInfo), "Simple", "responseType")]
    [KnownDerivedType(typeof(ExtendedOrganizationInfo), "Extended", "responseType")]
    public abstract class OrganizationInfo
    {
        /// <summary>
        /// No argument is checked, so a null name reaches the required Name member.
        /// </summary>
        protected OrganizationInfo(Guid id, string name, string code, ExternalData[] externalData)
        {
            Id = id;
            Name = name;
            Code = code;
            ExternalData = externalData;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public string Name { get; }

        [DataMember(IsRequired = false)]
        public string Code { get; }

        /// <summary>
        /// With EmitDefaultValue set to false, a null ExternalData is left out of serialized output
        /// instead of being written as null.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public ExternalData[] ExternalData { get; }
    }
}
