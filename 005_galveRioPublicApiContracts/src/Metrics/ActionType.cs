#pragma warning disable 1591

namespace galveRio.PublicApi.Contracts.Metrics
{
	using System.Runtime.Serialization;

	/// <summary>
	/// Internal types of actions that may be invoked with app
	/// </summary>
	[DataContract]
	public enum ActionType
	{
		/// <summary>
		/// Numbering starts at 1, so the default value 0 is no named action.
		/// </summary>
		[EnumMember]
		CreateDelivery = 1,

		[EnumMember]
		EditStreets = 2,

		[EnumMember]
		EditDraft = 3,

		[EnumMember]
		EditDelivery = 4
	}
}
