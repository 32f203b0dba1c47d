/*
 * Response carrying an array of YandexEcsSystem entries; the constructor throws
 * ArgumentNullException on null but accepts an empty array.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    [DataContract]
    public class GetEcsListResponse2
    {
        public GetEcsListResponse2(YandexEcsSystem[] ecsInfo)
        {
            EcsInfo = ecsInfo ?? throw new ArgumentNullException(nameof(ecsInfo));
        }

        [DataMember(IsRequired = true)]
        public YandexEcsSystem[] EcsInfo { get; }
    }
}
