/*
 * Immutable, serializable snapshot of one organization's structure data, returned in arrays by
 * GetOrganizationsStructureResponse. It combines identity (Id, CrmId, Code, Name), hierarchy links
 * (ParentId, DepartmentId), flags, a nested UserAuthInfo record, BraratroUid, Version and Rating
 * strings, and an optional LegalName. The constructor null-checks only CrmId; all other
 * references, including UserAuthInfo, are stored as passed.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Internal.Common;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class OrganizationMainData
    {
        public OrganizationMainData(
            Guid id,
            string name,
            string code,
            OrganizationType type,
            Guid? parentId,
            Guid? departmentId,
            string crmId,
            bool isBraratroMini,
            long lastActiveUtcTimestamp,
            UserAuthInfo userAuthInfo,
            string braratroUid,
            string version,
            bool fingerprintsChanged,
            string rating,
            string legalName = null)
        {
            Id = id;
            Name = name;
            Code = code;
            Type = type;
            ParentId = parentId;
            DepartmentId = departmentId;
            CrmId = crmId ?? throw new ArgumentNullException(nameof(crmId));
            IsBraratroMini = isBraratroMini;
            LastActiveUtcTimestamp = lastActiveUtcTimestamp;
            UserAuthInfo = userAuthInfo;
            BraratroUid = braratroUid;
            Version = version;
            FingerprintsChanged = fingerprintsChanged;
            Rating = rating;
            // LegalName is the only optional constructor parameter and the only member with
            // IsRequired = false, so leaving it out yields null on the object, and a serialized
            // payload may omit it.
            LegalName = legalName;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public string Name { get; }

        [DataMember(IsRequired = true)]
        public string Code { get; }

        [DataMember(IsRequired = true)]
        public OrganizationType Type { get; }

        [DataMember(IsRequired = true)]
        public Guid? ParentId { get; }

        [DataMember(IsRequired = true)]
        public Guid? DepartmentId { get; }

        [DataMember(IsRequired = true)]
        public string CrmId { get; }

        [DataMember(IsRequired = true)]
        public bool IsBraratroMini { get; }

        /// <summary>
        /// Stored as a raw long rather than a DateTime, with no conversion or range check in this
        /// class.
        /// </summary>
        [DataMember(IsRequired = true)]
        public long LastActiveUtcTimestamp { get; }

        /// <summary>
        /// UserAuthInfo null-checks its own Login, PasswordHash and UserName, but this constructor
        /// does not check the reference itself, so the property can be null.
        /// </summary>
        [DataMember(IsRequired = true)]
        public UserAuthInfo UserAuthInfo { get; }
        
        [DataMember(IsRequired = true)]
        public string BraratroUid { get; }
        
        [DataMember(IsRequired = true)]
        public string Version { get; }

        [DataMember(IsRequired = true)]
        public bool FingerprintsChanged { get; }

        
        [DataMember(IsRequired = true)]
        public string Rating { get; }


        /// <summary>
        /// Юридическое лицо
        /// </summary>
        [DataMember(IsRequired = false)]
        public string LegalName { get; }
    }
}
