/*
 * Response carrying the ECS list as an array typed by the abstract BaseEcsSystem, so each element
 * is one of its subtypes; a null array throws, an empty one is accepted.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    [DataContract]
    public class GetEcsListResponse
    {
        public GetEcsListResponse(BaseEcsSystem[] ecsInfo)
        {
            EcsInfo = ecsInfo ?? throw new ArgumentNullException(nameof(ecsInfo));
        }

        [DataMember(IsRequired = true)]
        public BaseEcsSystem[] EcsInfo { get; }
    }
}
