/*
 * Carries an order Guid, a problem flag and an optional problem text. No check ties HasProblem to
 * Problem, so either may be set without the other.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming
{
    [DataContract]
    public sealed class UpdateOrderProblemRequest
    {
        public UpdateOrderProblemRequest(Guid orderId, bool hasProblem, [CanBeNull] string problem)
        {
            OrderId = orderId;
            HasProblem = hasProblem;
            Problem = problem;
        }
        
        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }
        
        [DataMember(IsRequired = true)]
        public bool HasProblem { get; }
        
        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Problem { get; }
    }
}
