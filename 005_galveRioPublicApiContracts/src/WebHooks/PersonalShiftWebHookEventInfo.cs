using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Employees;

namespace galveRio.PublicApi.Contracts.WebHooks
{
	/// <summary>
	///     Вебхук об открытии смены
	/// </summary>
	[DataContract]
	public class PersonalShiftWebHookEventInfo : WebHookEventInfo<PersonalShift>
	{
		/// <inheritdoc />
		public PersonalShiftWebHookEventInfo(WebHookEventType eventType, Guid correlationId, Guid organizationId,
			PersonalShift eventInfo) : base(eventType, correlationId, organizationId, eventInfo)
		{
		}
	}
}
