/*
 * Request to create an API login: all ApiLoginWithoutId fields plus an RMS id, which only this
 * type stores.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class CreateApiLoginRequest : ApiLoginWithoutId
	{
		/// <summary>
		/// isLongLived is a plain bool defaulting to false and reaches the base as a non-null
		/// bool?, so IsLongLived is always serialized for requests built here; null checks come
		/// from the base constructor.
		/// </summary>
		public CreateApiLoginRequest(string apiKey, string name, string sourceKey, bool isActive, RmsInfo[] includedRmses,
			Guid rmsId, Guid templateId, string email, string chainCrmId, DateTime? expirationDate,
			bool isSystem = false, string integrationType = null, ExternalMenu[] externalMenus = null, PriceCategory[] priceCategories = null,
			string[] licenseModuleIds = null, string[] extraFeatures = null, bool isLongLived = false)
			: base(apiKey, name, sourceKey, isActive, includedRmses, templateId, email, chainCrmId, expirationDate, isSystem, integrationType, externalMenus, priceCategories, licenseModuleIds, extraFeatures, isLongLived)
		{
			RmsId = rmsId;
		}

		[DataMember(IsRequired = false)]
		public Guid RmsId { get; }
	}
}
