using galveRio.Common.Contracts;
using System;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
	[DataContract]
	public class GetOrganizationsRevisionsRequest
	{
		/// <summary>
		/// Получить Id/CrmId и последний номер ревизии всех организаций, которые попадают в указанный интервал.
		/// </summary>
		/// <param name="revisionFrom">Начальное значение интервала для поиска организаций</param>
		/// <param name="revisionTo">Конечное значение интервала для поиска организаций</param>
		/// <param name="organizationIds">Фильтр по Guid идентификатору организаций. Игнорируется, если не указан - на экран выдается результат для всех организаций сгруппированный по CrmId=>MixedGuid. Наименование за MixedGuid присваивается первой наиболее приоритетной организации.</param>
		/// <param name="crmIds">Фильтр CrmId организации(ий). Типичный пример заполнения параметра "{guid}/LH/{guid}". Может быть не заполнен.</param>
		public GetOrganizationsRevisionsRequest(long? revisionFrom, long? revisionTo, Guid[] organizationIds, string[] crmIds)
		{
			// The interval may be open on one end, but at least one bound must be given.
			if (!revisionFrom.HasValue && !revisionTo.HasValue)
			{
				// Both revision bounds null gives a BadRequest with no error code.
				throw new ApiException("At least one revision parameter is required.", Guid.Empty, HttpStatusCode.BadRequest, null);
			}

			// The organization and CRM filters exclude each other. Null and empty arrays both
			// count as not given, so ids [] with crmIds ["x"] is accepted.
			if (organizationIds != null && organizationIds.Any() && crmIds != null && crmIds.Any())
			{
				throw new ApiException("Only one of fields organizationIds or crmIds must be defined.", Guid.Empty, HttpStatusCode.BadRequest, null);
			}

			RevisionFrom = revisionFrom;
			RevisionTo = revisionTo;
			// Arrays are stored as given; null or empty means no filter of that kind.
			OrganizationIds = organizationIds;
			CrmIds = crmIds;
		}

		[DataMember(IsRequired = false)]
		public long? RevisionFrom { get; }

		[DataMember(IsRequired = false)]
		public long? RevisionTo { get; }

		[DataMember(IsRequired = false)]
		public Guid[] OrganizationIds { get; }

		[DataMember(IsRequired = false)]
		public string[] CrmIds { get; }
	}
}
