using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Errors
{
	/// <summary>
	/// Код ошибки. No code is named anywhere yet, so the enum has no members.
	/// </summary>
	[DataContract]
	public enum ErrorCode
	{
	}
}
