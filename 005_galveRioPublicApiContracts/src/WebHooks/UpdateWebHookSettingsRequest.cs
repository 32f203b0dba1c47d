using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Integration.WebHooksFilters;

namespace galveRio.PublicApi.Contracts.WebHooks
{
	/// <summary>
	///     Запрос обновления настроек вебхуков.
	/// </summary>
	[DataContract]
	public class UpdateWebHookSettingsRequest : IByOrganization
	{
		/// <summary>
		///     Запрос обновления настроек вебхуков.
		/// </summary>
		/// <param name="organizationId">ID организации.</param>
		/// <param name="webHooksUri">Адрес вебхука.</param>
		/// <param name="authToken">Токен авторизации eventios.</param>
		/// <param name="webHooksFilter">Фильтр вебхуков.</param>
		public UpdateWebHookSettingsRequest(
			Guid organizationId,
			string webHooksUri,
			string authToken,
			WebHooksFilter webHooksFilter)
		{
			OrganizationId = organizationId;
			// Only the webhook URI is mandatory at construction; a null URI throws, though an
			// empty string passes.
			WebHooksUri = webHooksUri ?? throw new ArgumentNullException(nameof(webHooksUri));
			// Token and filter may be null, which fits their IsRequired = false members.
			AuthToken = authToken;
			WebHooksFilter = webHooksFilter;
		}

		/// <summary>
		///     ID организации.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		/// <summary>
		///     Адрес вебхука.
		/// </summary>
		[DataMember(IsRequired = true)]
		public string WebHooksUri { get; }

		/// <summary>
		///     Токен авторизации eventios.
		/// </summary>
		[DataMember(IsRequired = false)]
		public string AuthToken { get; }

		/// <summary>
		///     Фильтр вебхуков.
		/// </summary>
		[DataMember(IsRequired = false)]
		public WebHooksFilter WebHooksFilter { get; }
	}
}
