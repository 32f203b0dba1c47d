/*
 * Obsolete pairing of an ECS identifier with its settings object, held as the abstract
 * BaseEcsSettings so any registered subtype can be carried; null settings are rejected at
 * construction.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    [DataContract]
    [Obsolete("TRN-1215")]
    public class EcsInfo
    {
        public EcsInfo(
            Guid id,
            BaseEcsSettings settings)
        {
            Id = id;
            Settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public BaseEcsSettings Settings { get; }
    }
}
