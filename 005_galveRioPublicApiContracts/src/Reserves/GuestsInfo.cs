using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Reserves
{
	/// <summary>
	/// Информация о гостях (защитниках).
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class GuestsInfo
	{
		/// <summary>
		/// .ctor.
		/// </summary>
		/// <param name="count">Количество гостей.</param>
		public GuestsInfo(int count)
		{
			// Count is not range-checked, so zero or negative values are accepted; the type
			// mirrors GuestsInfo in TableOrders but is a separate class.
			Count = count;
		}

		/// <summary>
		/// Количество гостей.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Optional)]
		public int Count { get; }
	}
}
