/*
 * Request to register a new organization from client contact details and one user's login data.
 * All seven strings are required, and the constructor null-checks each of them in parameter order.
 * Empty strings pass. RegisterEmptyOrganizationResponse holds a single OrganizationId Guid.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
    [DataContract]
    public class RegisterEmptyOrganizationRequest
    {
        public RegisterEmptyOrganizationRequest(
            string clientFirstName,
            string clientLastName,
            string braratroWebAddress,
            string phone,
            string email,
            string userLogin,
            string userPasswordHash)
        {
            // The checks run in order, so if both clientFirstName and phone are null, the
            // exception names clientFirstName.
            ClientFirstName = clientFirstName ?? throw new ArgumentNullException(nameof(clientFirstName));
            ClientLastName = clientLastName ?? throw new ArgumentNullException(nameof(clientLastName));
            BraratroWebAddress = braratroWebAddress ?? throw new ArgumentNullException(nameof(braratroWebAddress));
            Phone = phone ?? throw new ArgumentNullException(nameof(phone));
            Email = email ?? throw new ArgumentNullException(nameof(email));
            UserLogin = userLogin ?? throw new ArgumentNullException(nameof(userLogin));
            // The caller supplies an already computed hash; this class performs no hashing and no
            // format check.
            UserPasswordHash = userPasswordHash ?? throw new ArgumentNullException(nameof(userPasswordHash));
        }

        [DataMember(IsRequired = true)]
        public string ClientFirstName { get; }
        
        [DataMember(IsRequired = true)]
        public string ClientLastName { get; }
        
        [DataMember(IsRequired = true)]
        public string BraratroWebAddress { get; }
        
        [DataMember(IsRequired = true)]
        public string Phone { get; }
        
        [DataMember(IsRequired = true)]
        public string Email { get; }
        
        [DataMember(IsRequired = true)]
        public string UserLogin { get; }
        
        [DataMember(IsRequired = true)]
        public string UserPasswordHash { get; }
    }
}
