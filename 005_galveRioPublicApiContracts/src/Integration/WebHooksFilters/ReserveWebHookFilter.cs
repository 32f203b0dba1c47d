/*
 * Holds two optional flags, Updates and Errors, for reserve webhooks; as plain bools they have no
 * unset state.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration.WebHooksFilters
{
	[DataContract]
	public class ReserveWebHookFilter
	{
		public ReserveWebHookFilter(bool updates, bool errors)
		{
			Updates = updates;
			Errors = errors;
		}

		[DataMember(IsRequired = false)]
		public bool Updates { get; }

		[DataMember(IsRequired = false)]
		public bool Errors { get; }
	}
}
