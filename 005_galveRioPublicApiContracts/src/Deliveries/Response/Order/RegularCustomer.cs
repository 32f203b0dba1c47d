/*
 * Full order-response customer for a known customer: id, name, surname, comment, gender, blacklist
 * flag and reason, and an optional birthdate.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.Common.Contracts;
	using galveRio.PublicApi.Contracts.Deliveries.Common;
	
	[DataContract]
	public sealed class RegularCustomer : Customer
	{
		/// <summary>
		/// Only name is null-checked. The blacklist reason is stored independently of the
		/// inBlacklist flag, so the code does not tie one to the other.
		/// </summary>
		public RegularCustomer(System.Guid id, System.String name, System.String surname, System.String comment, Gender gender, System.Boolean inBlacklist, System.String blacklistReason, System.DateTime? birthdate)
		{
			this.Id = id;
			this.Name = name ?? throw new System.ArgumentNullException(nameof(name));
			this.Surname = surname;
			this.Comment = comment;
			this.Gender = gender;
			this.InBlacklist = inBlacklist;
			this.BlacklistReason = blacklistReason;
			this.Birthdate = birthdate;
		}
		
		[DataMember(IsRequired = true)]
		public System.Guid Id { get; }
		[DataMember(IsRequired = true)]
		public System.String Name { get; }
		[DataMember(IsRequired = false)]
		public System.String Surname { get; }
		[DataMember(IsRequired = false)]
		public System.String Comment { get; }
		[DataMember(IsRequired = false)]
		public Gender Gender { get; }
		/// <summary>
		/// InBlacklist is a plain bool, so it always has a value even though the member is
		/// optional.
		/// </summary>
		[DataMember(IsRequired = false)]
		public System.Boolean InBlacklist { get; }
		[DataMember(IsRequired = false)]
		public System.String BlacklistReason { get; }
		/// <summary>
		/// Birthdate is nullable and may be left null.
		/// </summary>
		[DataMember(IsRequired = false)]
		[AllowedFromVersion(major: 7, minor: 6, patch: 1)]
		public System.DateTime? Birthdate { get; }
	}
}
