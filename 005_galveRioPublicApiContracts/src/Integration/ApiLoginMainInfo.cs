/*
 * Read-only data contract giving a summary view of an API login: identity, contact and activity
 * flags, menus, price categories, block state, rate-limit encounters and expiry. Each value is
 * assigned once in the constructor with no null checks. Only Id is marked required for
 * serialization, so the other members may be absent.
 */
namespace galveRio.PublicApi.Contracts.Integration
{
	using System;
	using System.Runtime.Serialization;

	using galveRio.PublicApi.Contracts.Internal.RateLimits;


	[DataContract]
	public class ApiLoginMainInfo
	{
		/// <summary>
		/// Strings and arrays are stored as passed, without null checks. The matching properties
		/// are declared nullable, so consumers must check them before use.
		/// </summary>
		public ApiLoginMainInfo(Guid id, string name, string sourceKey, bool isActive, string email, ExternalMenu[] externalMenus,
			PriceCategory[] priceCategories, bool isBlocked, RateLimitEncounter[]? rateLimitEncounters,
			DateTime? expirationDate)
		{
			Id = id;
			Name = name;
			SourceKey = sourceKey;
			IsActive = isActive;
			Email = email;
			ExternalMenus = externalMenus;
			PriceCategories = priceCategories;
			IsBlocked = isBlocked;
			RateLimitEncounters = rateLimitEncounters;
			ExpirationDate = expirationDate;
		}
		

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = false)]
		public string? Name { get; }

		[DataMember(IsRequired = false)]
		public string? SourceKey { get; }

		[DataMember(IsRequired = false)]
		public bool IsActive { get; }

		[DataMember(IsRequired = false)]
		public string? Email { get; }

		[DataMember(IsRequired = false)]
		public ExternalMenu[]? ExternalMenus { get; }

		[DataMember(IsRequired = false)]
		public PriceCategory[]? PriceCategories { get; }

		[DataMember(IsRequired = false)]
		public bool IsBlocked { get; }
		
		[DataMember(IsRequired = false)]
		public RateLimitEncounter[]? RateLimitEncounters { get; }
		
		[DataMember(IsRequired = false)]
		public DateTime? ExpirationDate { get; }
	}
}
