/*
 * Read-only data contract pairing a webhook target URI with its auth token and event filter. None
 * of the three values is checked for null, and all are optional for serialization.
 */
namespace galveRio.PublicApi.Contracts.Integration
{
	using System.Runtime.Serialization;


	[DataContract]
	public class ApiLoginWebHookSettings
	{
		public ApiLoginWebHookSettings(string webHooksUri, string authToken, Integration.WebHooksFilters.WebHooksFilter webHooksFilter)
		{
			WebHooksUri = webHooksUri;
			AuthToken = authToken;
			WebHooksFilter = webHooksFilter;
		}
		

		[DataMember(IsRequired = false)]
		public string WebHooksUri { get; }

		[DataMember(IsRequired = false)]
		public string AuthToken { get; }

		[DataMember(IsRequired = false)]
		public Integration.WebHooksFilters.WebHooksFilter WebHooksFilter { get; }
	}
}
