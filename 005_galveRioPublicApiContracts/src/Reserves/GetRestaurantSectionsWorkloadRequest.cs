/*
 * Asks for the reserves in the given restaurant sections from DateFrom onward, with an optional
 * DateTo. The values are only stored here and are never compared with each other.
 */
using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Reserves
{
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class GetRestaurantSectionsWorkloadRequest
	{
		/// <summary>
		/// There is no check that dateTo comes after dateFrom, so a reversed range passes through
		/// unchanged.
		/// </summary>
		public GetRestaurantSectionsWorkloadRequest([NotNull] Guid[] restaurantSectionIds, DateTime dateFrom, DateTime? dateTo)
		{
			// A null id array throws ArgumentNullException. An empty array is accepted.
			RestaurantSectionIds = restaurantSectionIds ?? throw new ArgumentNullException(nameof(restaurantSectionIds));
			DateFrom = dateFrom;
			// Null is allowed here because DateTo is the only optional member.
			DateTo = dateTo;
		}

		/// <summary>
		/// Идентификаторы участков ресторана.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid[] RestaurantSectionIds { get; }

		/// <summary>
		/// Дата, начиная с которой необходимо вернуть резервы.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public DateTime DateFrom { get; }

		/// <summary>
		/// Дата, до которой необходимо вернуть резервы.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public DateTime? DateTo { get; }
	}
}
