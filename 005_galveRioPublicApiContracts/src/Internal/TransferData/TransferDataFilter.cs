/*
 * Selects what to transfer from one database type: the required DbType plus an optional array of
 * table names. The array is unchecked and may be null.
 */
namespace galveRio.PublicApi.Contracts.Internal.TransferData
{
	using System.Runtime.Serialization;


	[DataContract]
	public class TransferDataFilter
	{
		public TransferDataFilter(TransferDbType dbType, string[] tableNames)
		{
			DbType = dbType;
			TableNames = tableNames;
		}

		
		[DataMember(IsRequired = true)]
		public TransferDbType DbType { get; }


		[DataMember(IsRequired = false)]
		public string[] TableNames { get; }
	}
}
