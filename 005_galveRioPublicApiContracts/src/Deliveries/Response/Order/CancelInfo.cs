/*
 * Records when an order was cancelled and why: a timestamp, a required CancelCause and an optional
 * free-text comment.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	[DataContract]
	public sealed class CancelInfo
	{
		public CancelInfo(DateTime whenCancelled, CancelCause cause, string comment)
		{
			WhenCancelled = whenCancelled;
			// A null cause throws ArgumentNullException, so every CancelInfo carries a cause.
			Cause = cause ?? throw new ArgumentNullException(nameof(cause));
			Comment = comment;
		}

		[DataMember(IsRequired = true)]
		public DateTime WhenCancelled { get; }

		[DataMember(IsRequired = true)]
		public CancelCause Cause { get; }

		[DataMember(IsRequired = false)]
		public string Comment { get; }
	}
}
