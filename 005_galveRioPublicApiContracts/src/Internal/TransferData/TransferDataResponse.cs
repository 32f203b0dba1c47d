/*
 * Response reporting on a data transfer: a correlation id, an optional error message, and the
 * database, table and info text. Only CorrelationId is required. The strings are stored unchecked
 * and may be null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.TransferData
{
	[DataContract]
	public class TransferDataResponse
	{
		public TransferDataResponse(Guid correlationId, string errorMessage, string db, string table, string info)
		{
			CorrelationId = correlationId;
			ErrorMessage = errorMessage;
			Db = db;
			Table = table;
			Info = info;
		}
		

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }


		[DataMember(IsRequired = false)]
		public string ErrorMessage { get; }

		[DataMember(IsRequired = false)]
		public string Db { get; }

		[DataMember(IsRequired = false)]
		public string Table { get; }

		[DataMember(IsRequired = false)]
		public string Info { get; }
	}
}
