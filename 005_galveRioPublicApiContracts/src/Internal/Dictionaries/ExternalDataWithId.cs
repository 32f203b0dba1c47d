/*
 * Extends the common key/value ExternalData record with a required Guid id, passing key and value
 * straight to the base constructor.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	[DataContract]
	public class ExternalDataWithId : ExternalData
	{
		public ExternalDataWithId(Guid id, string key, string value) 
			: base(key, value)
		{
			Id = id;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; }
	}
}
