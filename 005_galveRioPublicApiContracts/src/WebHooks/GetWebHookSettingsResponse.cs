using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Integration.WebHooksFilters;

namespace galveRio.PublicApi.Contracts.WebHooks
{
	/// <summary>
	///     Ответ получения настроек вебхуков.
	/// </summary>
	[DataContract]
	public class GetWebHookSettingsResponse : IWithCorrelationId
	{
		/// <summary>
		///     Ответ получения настроек вебхуков.
		/// </summary>
		/// <param name="correlationId">ID запроса.</param>
		/// <param name="apiLoginName">Логин API-пользователя.</param>
		/// <param name="webHooksUri">Адрес вебхука.</param>
		/// <param name="authToken">Токен авторизации eventios.</param>
		/// <param name="webHooksFilter">Фильтр вебхуков.</param>
		public GetWebHookSettingsResponse(
			Guid correlationId,
			string apiLoginName,
			string webHooksUri,
			string authToken,
			WebHooksFilter webHooksFilter)
		{
			// No argument is null-checked, so a settings response can carry a null login or URI
			// even though both members are marked required for serialization.
			CorrelationId = correlationId;
			ApiLoginName = apiLoginName;
			WebHooksUri = webHooksUri;
			// A null token or filter is allowed and matches their non-required data members.
			AuthToken = authToken;
			WebHooksFilter = webHooksFilter;
		}

		/// <summary>
		///     ID запроса.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		/// <summary>
		///     Логин API-пользователя.
		/// </summary>
		[DataMember(IsRequired = true)]
		public string ApiLoginName { get; }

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
