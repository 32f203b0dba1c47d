/*
 * Serializable, immutable bug-report settings: a URL that must not be null, and a Disabled flag
 * that is left out of the payload when false.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts
{
	[DataContract]
	public class BugReportParams
	{
		public BugReportParams(string url, bool disabled = false)
		{
			Url = url ?? throw new ArgumentNullException(nameof(url));
			Disabled = disabled;
		}

		[DataMember(IsRequired = true)]
		public string Url { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public bool Disabled { get; }
	}
}
