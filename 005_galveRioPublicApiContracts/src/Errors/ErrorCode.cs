using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Errors
{
	/// <summary>
	/// Код ошибки в ErrorInfo. No code is named anywhere yet, so the enum has no members.
	/// </summary>
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum ErrorCode
	{
	}
}
