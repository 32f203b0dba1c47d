/*
 * Immutable data contract describing one API login together with its identifier, built on the
 * fields of ApiLoginWithoutId. The constructor forwards the shared fields to the base. It keeps
 * only the identifier, block flag, status and rate-limit encounters here, each as a read-only
 * getter set once.
 */
namespace galveRio.PublicApi.Contracts.Integration
{
	using System;
	using System.Runtime.Serialization;

	using galveRio.PublicApi.Contracts.Internal.RateLimits;


	public class ApiLoginInfo : ApiLoginWithoutId
	{
		/// <summary>
		/// The trailing parameters are optional, so callers can omit them. The base call passes
		/// expirationDate before isSystem, which differs from this constructor's own parameter
		/// order. Any reordering must be matched against the base signature.
		/// </summary>
		public ApiLoginInfo(
			Guid id,
			string apiKey,
			string name,
			string sourceKey,
			bool isActive,
			RmsInfo[] includedRmses,
			Guid templateId,
			string email,
			string chainCrmId,
			bool isSystem,
			string integrationType,
			DateTime? expirationDate,
			ExternalMenu[]? externalMenus = null,
			PriceCategory[]? priceCategories = null,
			bool blocked = false,
			string[]? licenseModuleIds = null,
			string[]? extraFeatures = null,
			ApiLoginStatus? status = null,
			RateLimitEncounter[]? rateLimitEncounters = null,
			bool? isLongLived = null)
			:
			base(
				apiKey,
				name,
				sourceKey,
				isActive,
				includedRmses,
				templateId,
				email,
				chainCrmId,
				expirationDate,
				isSystem,
				integrationType,
				externalMenus,
				priceCategories,
				licenseModuleIds,
				extraFeatures,
				isLongLived)
		{
			Id = id;
			Blocked = blocked;
			Status = status;
			RateLimitEncounters = rateLimitEncounters;
		}


		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = false)]
		[Obsolete("Оставлено для обратной совместимости. После деплоя TRN-1830 (в том числе веб-части) можно удалить.")]
		public bool Blocked { get; }

		[DataMember(IsRequired = false)]
		public ApiLoginStatus? Status { get; }
		
		[DataMember(IsRequired = false)]
		public RateLimitEncounter[]? RateLimitEncounters { get; }
	}
}
