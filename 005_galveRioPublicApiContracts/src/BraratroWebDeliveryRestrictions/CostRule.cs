/*
 * Carries one delivery cost with optional lower and upper order-sum bounds, set once through the
 * constructor and read-only afterwards.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.BraratroWebDeliveryRestrictions
{
	[DataContract]
	public class CostRule
	{
		/// <summary>
		/// Takes maxSum before minSum, so positional callers must keep that order; all values are
		/// stored as given and MinSum is not compared with MaxSum.
		/// </summary>
		public CostRule(decimal cost, decimal? maxSum, decimal? minSum)
		{
			Cost = cost;
			MaxSum = maxSum;
			MinSum = minSum;
		}

		[DataMember(IsRequired = true)]
		public decimal Cost { get; }

		[DataMember(IsRequired = false)]
		public decimal? MaxSum { get; }

		[DataMember(IsRequired = false)]
		public decimal? MinSum { get; }
	}
}
