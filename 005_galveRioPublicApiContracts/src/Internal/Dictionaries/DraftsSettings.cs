/*
 * Wraps one optional serialized flag, DraftsEnabled, which is fixed at construction and read-only
 * afterwards.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	[DataContract]
	public class DraftsSettings
	{
		public DraftsSettings(bool draftsEnabled)
		{
			DraftsEnabled = draftsEnabled;
		}

		[DataMember(IsRequired = false)]
		public bool DraftsEnabled { get; }
	}
}
