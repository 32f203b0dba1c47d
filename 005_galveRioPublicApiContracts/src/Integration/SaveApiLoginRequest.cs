/*
 * Request carrying a full ApiLoginInfo, id included, with no members of its own.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class SaveApiLoginRequest : ApiLoginInfo
	{
		/// <summary>
		/// The base call passes isSystem and integrationType ahead of expirationDate and names the
		/// last two arguments, so both parameter lists must be kept aligned when either changes;
		/// this constructor has no isLongLived parameter.
		/// </summary>
		public SaveApiLoginRequest(Guid id, string apiKey, string name, string sourceKey, bool isActive,
			RmsInfo[] includedRmses, Guid templateId, string email, string chainCrmId, DateTime? expirationDate,
			bool isSystem = false, string integrationType = null, ExternalMenu[] externalMenus = null,
			PriceCategory[] priceCategories = null, string[] licenseModuleIds = null, string[] extraFeatures = null)
			: base(
				id, apiKey, name, sourceKey, isActive, includedRmses, templateId, email, chainCrmId, isSystem, integrationType, expirationDate, externalMenus, priceCategories, licenseModuleIds: licenseModuleIds, extraFeatures: extraFeatures)
		{
		}
	}
}
