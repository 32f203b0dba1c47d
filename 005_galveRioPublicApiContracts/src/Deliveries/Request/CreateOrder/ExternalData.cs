using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

/// <summary>
/// External data
/// </summary>
[DataContract]
public sealed class ExternalData
{
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="key">Key</param>
	/// <param name="value">Value</param>
	/// <param name="isPublic">Flag indicating that this data field can be exported to other systems</param>
	/// <exception cref="ArgumentNullException">
	/// Thrown when <paramref name="key"/> or <paramref name="value"/> is null
	/// </exception>
	public ExternalData(string key, string value, bool isPublic)
	{
		// The key is checked before the value, so when both are null the exception names the key.
		Key = key ?? throw new ArgumentNullException(nameof(key));
		Value = value ?? throw new ArgumentNullException(nameof(value));
		// Empty strings pass both checks above, because only null is rejected.
		IsPublic = isPublic;
	}

	/// <summary>
	/// Key
	/// </summary>
	[DataMember(IsRequired = true)]
	public string Key { get; }

	/// <summary>
	/// Value
	/// </summary>
	[DataMember(IsRequired = true)]
	public string Value { get; }

	/// <summary>
	/// Flag indicating that this data field can be exported to other systems
	/// </summary>
	[DataMember(IsRequired = false)]
	public bool IsPublic { get; }
}
