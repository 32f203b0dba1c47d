/*
 * Obsolete response wrapping an array of EcsInfo entries; the constructor throws
 * ArgumentNullException for a null array, while an empty array is accepted.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    [DataContract]
    [Obsolete("TRN-1215")]
    public class GetEcsSettingsResponse
    {
        public GetEcsSettingsResponse(EcsInfo[] ecsSettings)
        {
            EcsSettings = ecsSettings ?? throw new ArgumentNullException(nameof(ecsSettings));
        }

        [DataMember(IsRequired = true)]
        public EcsInfo[] EcsSettings { get; }
    }
}
