/*
 * Sign-in request for the cloud call center within one organization. It carries a web session
 * string and the signing-in user's id, name, device and browser.
 */
namespace galveRio.PublicApi.Contracts.CloudCallCenter
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class CloudCallCenterSignInRequest : IByOrganization
    {
        public CloudCallCenterSignInRequest(Guid organizationId, string braratroWebSession, Guid userId, string userName, string userDevice, string userBrowser)
        {
            this.OrganizationId = organizationId;
            // Only the session string is null-checked. UserName, UserDevice and UserBrowser are
            // stored as given, even though their data members are marked required, and the Guid
            // arguments are not checked either.
            this.BraratroWebSession = braratroWebSession ?? throw new ArgumentNullException(nameof(braratroWebSession));
            this.UserId = userId;
            this.UserName = userName;
            this.UserDevice = userDevice;
            this.UserBrowser = userBrowser;
        }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        [DataMember(IsRequired = true)]
        public string BraratroWebSession { get; }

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
