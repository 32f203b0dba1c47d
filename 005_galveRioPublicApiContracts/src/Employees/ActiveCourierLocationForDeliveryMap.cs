/*
 * Immutable courier record combining the courier id, a required array of terminal group ids, name
 * parts, a display name, and nullable last coordinates with LastActiveServerDate.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Employees
{
	[DataContract]
	public class ActiveCourierLocationForDeliveryMap
	{
		public ActiveCourierLocationForDeliveryMap(
			Guid courierId, 
			[System.Diagnostics.CodeAnalysis.NotNull] Guid[] terminalGroupIds, 
			string firstName,
			string middleName,
			string lastName,
			string displayName,
			decimal? lastActiveLatitude,
			decimal? lastActiveLongitude,
			DateTime? lastActiveServerDate)
		{
			CourierId = courierId;
			// A null terminalGroupIds throws ArgumentNullException, so TerminalGroupIds is never
			// null; an empty array is accepted, so it may hold no ids.
			TerminalGroupIds = terminalGroupIds ?? throw new ArgumentNullException(nameof(terminalGroupIds));
			FirstName = firstName;
			MiddleName = middleName;
			LastName = lastName;
			DisplayName = displayName;
			LastActiveLatitude = lastActiveLatitude;
			LastActiveLongitude = lastActiveLongitude;
			LastActiveServerDate = lastActiveServerDate;
		}

		[DataMember(IsRequired = true)]
		public Guid CourierId { get; }

		[DataMember(IsRequired = true)]
		public Guid[] TerminalGroupIds { get; }

		/// <summary>
		/// All name parts and location values are optional and omitted from serialized output when
		/// null. A courier with no recorded position therefore carries only its id and terminal
		/// groups, plus any names.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string FirstName { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string MiddleName { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string LastName { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public string DisplayName { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public decimal? LastActiveLatitude { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public decimal? LastActiveLongitude { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public DateTime? LastActiveServerDate { get; }
	}
}
