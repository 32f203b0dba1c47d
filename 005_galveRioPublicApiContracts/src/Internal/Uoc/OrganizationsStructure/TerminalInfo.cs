/*
 * Describes one terminal: its parent organization's Guid, its ExternalIdInRms Guid, a Name, an
 * optional ComputerName and an IsDeleted flag. The constructor null-checks Name only. ComputerName
 * is the one member marked optional and may be null. Both terminal responses carry arrays of these
 * records.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class TerminalInfo
    {
        public TerminalInfo(
            Guid parentOrganizationId, 
            Guid externalIdInRms, 
            string name, 
            string computerName, 
            bool isDeleted)
        {
            ParentOrganizationId = parentOrganizationId;
            ExternalIdInRms = externalIdInRms;
            Name = name ?? throw new ArgumentNullException(nameof(name));
            ComputerName = computerName;
            IsDeleted = isDeleted;
        }

        [DataMember(IsRequired = true)]
        public Guid ParentOrganizationId { get; }

        [DataMember(IsRequired = true)]
        public Guid ExternalIdInRms { get; }

        [DataMember(IsRequired = true)]
        public string Name { get; }

        [DataMember(IsRequired = false)]
        public string ComputerName { get; }

        [DataMember(IsRequired = true)]
        public bool IsDeleted { get; }
    }
}
