/*
 * Carries the organization, reservation and cancel reason needed to cancel a reservation. All
 * three values are fixed by the constructor and exposed read-only for serialization.
 */
using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;
using galveRio.PublicApi.Contracts.Common;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Reserves
{
	/// <summary>
	/// Запрос на отмену бронирования.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class CancelReserveRequest : IByOrganization
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="organizationId"><see cref="OrganizationId"/></param>
		/// <param name="reserveId">Идентификатор бронирования.</param>
		/// <param name="cancelReason">Причина отмены.</param>
		public CancelReserveRequest(Guid organizationId, Guid reserveId, ReserveCancelReason cancelReason)
		{
			// No argument is checked here, so the values are stored exactly as passed, including
			// an empty Guid.
			OrganizationId = organizationId;
			ReserveId = reserveId;
			CancelReason = cancelReason;
		}

		/// <summary>
		/// <inheritdoc cref="IByOrganization.OrganizationId"/>
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid OrganizationId { get; }

		/// <summary>
		/// Marked as a required data member, so a payload without the reservation id fails
		/// data-contract deserialization.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid ReserveId { get; }

		/// <summary>
		/// The cancel reason is required on the wire, just like both ids.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public ReserveCancelReason CancelReason { get; }
	}
}
