/*
 * Serializable request naming which entity kind changed; the constructor sets it, and the public
 * setter lets it be replaced later.
 */
using System.Runtime.Serialization;

namespace galveRio.DictionariesService.Contracts.Front
{
	[DataContract]
	public class NotifyEntityChangedRequest
	{
		public NotifyEntityChangedRequest (FrontSyncEntityType changedEntity)
		{
			ChangedEntity = changedEntity;
		}

		[DataMember (IsRequired = true)]
		public FrontSyncEntityType ChangedEntity { get; set; }
	}
}
