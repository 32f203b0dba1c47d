/*
 * Immutable data contract that flags whether an order has a problem and can carry a text
 * description of it.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    [DataContract]
    public sealed class Problem
    {
        public Problem(bool hasProblem, string description)
        {
            HasProblem = hasProblem;
            // Description is not null-checked and may be null even when HasProblem is true.
            Description = description;
        }

        /// <summary>
        /// Флаг проблемы с заказом.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool HasProblem { get; }

        /// <summary>
        /// Описание проблемы.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Description { get; }
    }
}
