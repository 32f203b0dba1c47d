/*
 * One used call center licence slot: when it was taken, and by which user, device and browser. It
 * is returned in LicenceUsageResponse.
 */
namespace galveRio.PublicApi.Contracts.CloudCallCenter
{
    using System;
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class LicenceInfo
    {
        /// <summary>
        /// No argument is checked. The strings are stored as given, and CreatedAt keeps whatever
        /// DateTimeKind the caller passed.
        /// </summary>
        public LicenceInfo(DateTime createdAt, Guid userId, string userName, string userDevice, string userBrowser)
        {
            this.CreatedAt = createdAt;
            this.UserId = userId;
            this.UserName = userName;
            this.UserDevice = userDevice;
            this.UserBrowser = userBrowser;
        }

        [DataMember(IsRequired = true)]
        public DateTime CreatedAt { get; }

        [DataMember(IsRequired = true)]
        public Guid UserId { get; }

        [DataMember(IsRequired = true)]
        public string UserName { get; }

        [DataMember(IsRequired = true)]
        public string UserDevice { get; }

        [DataMember(IsRequired = true)]
        public string UserBrowser { get; }
    }
}
