/*
 * Explains why one terminal group or organization cannot take a delivery. It carries a RejectCode
 * from BraratroWebAllowedDeliveryRestrictions, a readable hint, an optional zone and optional
 * structured data such as a time window or a minimum sum.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions.AllowedRestrictions
{
	[DataContract]
	public class RejectItem
	{
		public RejectItem(
			Guid? terminalGroupId,
			Guid? organizationId,
			string zone,
			BraratroWebAllowedDeliveryRestrictions.RejectCode rejectCode,
			string rejectHint,
			RejectItemData rejectItemData)
		{
			TerminalGroupId = terminalGroupId;
			OrganizationId = organizationId;
			Zone = zone;
			RejectCode = rejectCode;
			RejectHint = rejectHint;
			// Every argument is stored as given without null checks, so RejectHint, Zone and
			// RejectItemData may each be null.
			RejectItemData = rejectItemData;
		}

		/// <remarks>
		/// null возможно, если организация работает без групп терминалов.
		/// </remarks>
		[DataMember(IsRequired = true)]
		public Guid? TerminalGroupId { get; }

		/// <remarks>
		/// null возможно, если организация работает без групп терминалов.
		/// </remarks>
		[DataMember(IsRequired = true)]
		public Guid? OrganizationId { get; }

		[DataMember(IsRequired = false)]
		public string Zone { get; }

		[DataMember(IsRequired = true)]
		public BraratroWebAllowedDeliveryRestrictions.RejectCode RejectCode { get; }

		[DataMember(IsRequired = true)]
		public string RejectHint { get; }

		[DataMember(IsRequired = false)]
		public RejectItemData RejectItemData { get; }
	}
}
