/*
 * Describes one member by its id, name and merchants. Every field is optional and stored without
 * checks, so all three may be null.
 */
namespace galveRio.PublicApi.Contracts.Internal.Sbp
{
    using System.Runtime.Serialization;

    [DataContract]
    public class Member
    {
        public Member(
            string? memberId,
            string? memberName,
            Merchant[]? merchants)
        {
            this.MemberId = memberId;
            this.MemberName = memberName;
            this.Merchants = merchants;
        }
        
        [DataMember(IsRequired = false)]
        public string? MemberId { get; }
        
        [DataMember(IsRequired = false)]
        public string? MemberName { get; }
        
        /// <summary>
        /// Merchants may be null as well as empty, so readers must handle both cases.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Merchant[]? Merchants { get; }
    }
}
