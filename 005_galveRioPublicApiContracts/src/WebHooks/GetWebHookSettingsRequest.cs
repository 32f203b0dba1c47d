using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.WebHooks
{
	/// <summary>
	///     Запрос получения настроек вебхуков.
	/// </summary>
	[DataContract]
	public class GetWebHookSettingsRequest : IByOrganization
	{
		/// <summary>
		///     Запрос получения настроек вебхуков.
		/// </summary>
		/// <param name="organizationId">ID организации.</param>
		public GetWebHookSettingsRequest(Guid organizationId)
		{
			// The organization ID is stored as given; an empty Guid is not rejected here, so any
			// check on it happens where the request is handled.
			OrganizationId = organizationId;
		}

		/// <summary>
		///     ID организации.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }
	}
}
