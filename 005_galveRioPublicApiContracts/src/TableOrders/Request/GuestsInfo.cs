using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.TableOrders.Request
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
			// Count is taken as given, with no check for zero or negative values; DataMember marks
			// it required on the wire while Field marks it optional.
			Count = count;
		}

		/// <summary>
		/// Количество гостей.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Optional)]
		public int Count { get; }
	}
}
