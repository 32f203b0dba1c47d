using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// Combo order composition
/// </summary>
[DataContract]
public class ComboItemInformation
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="comboId"> Combo ID </param>
	/// <param name="comboSourceId"> POS combo source ID </param>
	/// <param name="comboGroupId"> Combo group ID (position ID for pos_* combos, combo specification group ID for web) </param>
	public ComboItemInformation(Guid comboId, Guid comboSourceId, Guid comboGroupId)
	{
		// All three ids are stored without any check. Together they tie the item to a combo, its
		// source, and a group within it.
		ComboId = comboId;
		ComboSourceId = comboSourceId;
		ComboGroupId = comboGroupId;
	}

	/// <summary>
	/// Combo ID
	/// </summary>
	[DataMember(IsRequired = true)]
	public Guid ComboId { get; }

	/// <summary>
	/// POS combo source ID
	/// </summary>
	[DataMember(IsRequired = true)]
	public Guid ComboSourceId { get; }

	/// <summary>
	/// Combo group ID (position ID for pos_* combo, combo specification group ID for web)
	/// </summary>
	[DataMember(IsRequired = true)]
	public Guid ComboGroupId { get; }
}
