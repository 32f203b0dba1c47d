/*
 * Immutable last-known position of a courier: the courier id, a nullable decimal latitude and
 * longitude, and a nullable LastActiveClientDate.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Employees
{
	[DataContract]
	public class ActiveCourierLocation
	{
		public ActiveCourierLocation(Guid courierId, decimal? lastActiveLatitude, decimal? lastActiveLongitude, DateTime? lastActiveClientDate)
		{
			CourierId = courierId;
			LastActiveLatitude = lastActiveLatitude;
			LastActiveLongitude = lastActiveLongitude;
			LastActiveClientDate = lastActiveClientDate;
		}

		/// <summary>
		/// Bare DataMember attributes leave every member optional and written even when null, so a
		/// courier without a position serializes with null fields.
		/// </summary>
		[DataMember]
		public Guid CourierId { get; }

		[DataMember]
		public decimal? LastActiveLatitude { get; }

		[DataMember]
		public decimal? LastActiveLongitude { get; }

		[DataMember]
		public DateTime? LastActiveClientDate { get; }
	}
}
