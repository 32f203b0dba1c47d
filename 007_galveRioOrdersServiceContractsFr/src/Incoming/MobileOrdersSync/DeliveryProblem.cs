/*
 * Problem flag with an optional description for a mobile-synced delivery. The constructor does not
 * tie the two, so a false flag with text, or a true flag without text, both pass.
 */
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.MobileOrdersSync
{
    [DataContract]
    public sealed class DeliveryProblem
    {
        public DeliveryProblem(bool hasProblem, [CanBeNull] string problem)
        {
            HasProblem = hasProblem;
            Problem = problem;
        }
        
        [DataMember(IsRequired = true)]
        public bool HasProblem { get; }
        
        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Problem { get; }
    }
}
