/*
 * Holds a single optional Updates flag; WebHooksFilter uses this type for three webhook kinds.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration.WebHooksFilters
{
	[DataContract]
	public class WebHookShortFilter
	{
		public WebHookShortFilter(bool updates)
		{
			Updates = updates;
		}

		[DataMember(IsRequired = false)]
		public bool Updates { get; }
	}
}
