/*
 * Describes an API login without its identifier: key, name, activity flag, included RMS entries,
 * template, contact, licensing data and optional external menus and price categories. Everything
 * is set once by the constructor and exposed as get-only properties marked with DataMember.
 * CreateApiLoginRequest builds on it by adding an RMS id.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class ApiLoginWithoutId
	{
		/// <summary>
		/// Only apiKey and includedRmses are null-checked, throwing ArgumentNullException; every
		/// other argument, including an empty includedRmses array, is stored as given. Optional
		/// parameters default to false for isSystem and to null for the rest.
		/// </summary>
		public ApiLoginWithoutId(string apiKey, string name, string sourceKey, bool isActive, RmsInfo[] includedRmses,
			Guid templateId, string email, string chainCrmId, DateTime? expirationDate,
			bool isSystem = false, string integrationType = null, ExternalMenu[] externalMenus = null,
			PriceCategory[] priceCategories = null, string[] licenseModuleIds = null, string[] extraFeatures = null, bool? isLongLived = null)
		{
			ApiKey = apiKey ?? throw new ArgumentNullException(nameof(apiKey));
			Name = name;
			SourceKey = sourceKey;
			IsActive = isActive;
			IncludedRmses = includedRmses ?? throw new ArgumentNullException(nameof(includedRmses));
			TemplateId = templateId;
			IsSystem = isSystem;
			IntegrationType = integrationType;
			ExternalMenus = externalMenus;
			PriceCategories = priceCategories;
			Email = email;
			ChainCrmId = chainCrmId;
			LicenseModuleIds = licenseModuleIds;
			ExtraFeatures = extraFeatures;
			ExpirationDate = expirationDate;
			IsLongLived = isLongLived;
		}

		[DataMember(IsRequired = true)]
		public string ApiKey { get; }

		[DataMember(IsRequired = true)]
		public string Name { get; }

		[DataMember(IsRequired = false)]
		public string SourceKey { get; }

		[DataMember(IsRequired = true)]
		public bool IsActive { get; }

		[DataMember(IsRequired = true)]
		public RmsInfo[] IncludedRmses { get; }

		[DataMember(IsRequired = false)]
		public Guid TemplateId { get; }

		[DataMember(IsRequired = false)]
		public bool IsSystem { get; }

		[DataMember(IsRequired = false)]
		public string IntegrationType { get; }

		[DataMember(IsRequired = false)]
		public ExternalMenu[] ExternalMenus { get; }

		[DataMember(IsRequired = false)]
		public PriceCategory[] PriceCategories { get; }

		[DataMember(IsRequired = false)]
		public string Email { get; }

		[DataMember(IsRequired = false)]
		public string ChainCrmId { get; }

		[DataMember(IsRequired = false)]
		public string[] LicenseModuleIds { get; }

		[DataMember(IsRequired = false)]
		public string[] ExtraFeatures { get; }

		[DataMember(IsRequired = false)]
		public DateTime? ExpirationDate { get; }

		/// <summary>
		/// EmitDefaultValue = false leaves IsLongLived out of serialized output only when it is
		/// null, since null is the default of bool?; both false and true are still written.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public bool? IsLongLived { get; }
	}
}
