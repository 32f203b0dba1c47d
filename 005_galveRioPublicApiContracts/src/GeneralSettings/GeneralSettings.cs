/*
 * Mutable implementation of IDraftsGeneralSettings whose optional default organization, drafts
 * flag and delivery-order edit flag can be set after construction. GeneralSettingsResponse carries
 * one instance.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using galveRio.Common.Contracts.Attributes;

namespace galveRio.PublicApi.Contracts.GeneralSettings
{
	[DataContract]
	public class GeneralSettings : IDraftsGeneralSettings
	{
		/// <summary>
		/// Every parameter defaults to null, and null members are omitted from serialized output.
		/// </summary>
		public GeneralSettings(Guid? defaultOrganizationId = null, bool? draftsEnabled = null, bool? canEditDeliveryOrders = null)
		{
			DefaultOrganizationId = defaultOrganizationId;
			DraftsEnabled = draftsEnabled;
			CanEditDeliveryOrders = canEditDeliveryOrders;
		}

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public Guid? DefaultOrganizationId { get; set; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public bool? DraftsEnabled { get; set; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		[HideFromDocumentation]
		public bool? CanEditDeliveryOrders { get; set; }
	}
}
