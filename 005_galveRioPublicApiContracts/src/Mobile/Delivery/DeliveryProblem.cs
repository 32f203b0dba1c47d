/*
 * Flags whether a delivery has a problem. Problem holds optional text and may be null even when
 * HasProblem is true.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	[DataContract]
	public class DeliveryProblem
	{
		public DeliveryProblem(bool hasProblem, string problem)
		{
			HasProblem = hasProblem;
			Problem = problem;
		}

		[DataMember(IsRequired = true)]
		public bool HasProblem { get; }

		[DataMember(IsRequired = false)]
		public string Problem { get; }
	}
}
