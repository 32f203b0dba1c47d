using System;
using System.Runtime.Serialization;

using galveRio.PublicApi.Contracts.Common;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Reserves
{
	/// <summary>
	/// Hall sections with the current schema revision.
	/// </summary>
	[DataContract, PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class GetRestaurantSectionsResponse : IWithCorrelationId
	{
		/// <summary>
		/// The array is required; revision is stored as given.
		/// </summary>
		public GetRestaurantSectionsResponse(Guid correlationId, [NotNull] RestaurantSection[] restaurantSections, long revision)
		{
			CorrelationId = correlationId;
			RestaurantSections = restaurantSections ?? throw new ArgumentNullException(nameof(restaurantSections));
			Revision = revision;
		}

		/// <summary>
		/// Request identifier.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		/// <summary>
		/// Sections returned; the constructor ensures the array is not null.
		/// </summary>
		[DataMember(IsRequired = true)]
		public RestaurantSection[] RestaurantSections { get; }

		/// <summary>
		/// Текущая версия схемы зала. Пришлите её в запрос, чтобы не получать схему зала, если она не изменилась.
		/// </summary>
		[DataMember(IsRequired = true)]
		public long Revision { get; }
	}
}
