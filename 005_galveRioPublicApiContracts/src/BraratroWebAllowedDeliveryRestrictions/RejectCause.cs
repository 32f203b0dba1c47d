/*
 * Read-only pair of an optional reject code and a free-text hint; unlike its siblings it carries
 * no data-contract attributes.
 */
namespace galveRio.PublicApi.Contracts.BraratroWebAllowedDeliveryRestrictions
{
	public class RejectCause
	{
		public RejectCause(RejectCode? rejectCode, 
			string rejectHint)
		{
			RejectCode = rejectCode;
			RejectHint = rejectHint;
		}

		public RejectCode? RejectCode { get; }

		public string RejectHint { get; }
	}
}
