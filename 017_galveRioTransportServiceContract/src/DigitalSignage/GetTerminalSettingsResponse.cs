/*
 * Returns terminal settings as a read-only data contract holding a revision number, an untyped
 * data payload and an array of resource strings, all three marked required.
 */
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts.FrontPlugin.DigitalSignage
{
	[DataContract]
	public class GetTerminalSettingsResponse
	{
		public GetTerminalSettingsResponse(long revision, object data, string[] resources)
		{
			Revision = revision;
			Data = data;
			Resources = resources;
		}

		[DataMember(IsRequired = true)]
		public long Revision { get; }

		[DataMember(IsRequired = true)]
		public object Data { get; }

		[DataMember(IsRequired = true)]
		public string[] Resources { get; }
	}
}
