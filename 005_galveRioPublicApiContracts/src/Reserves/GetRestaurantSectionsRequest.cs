using System;
using System.Runtime.Serialization;

using galveRio.Common.Contracts.ModelFieldAttribute;
using galveRio.Common.Contracts.ModelFieldAttribute.Validation;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Reserves
{
	/// <summary>
	/// Request for hall sections belonging to the given terminal groups.
	/// </summary>
	[DataContract, IsApiModel]
	[PublicVisibility]
	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class GetRestaurantSectionsRequest
	{
		/// <summary>
		/// By default the schema is not returned and no revision is sent.
		/// </summary>
		public GetRestaurantSectionsRequest([NotNull] Guid[] terminalGroupIds, bool? returnSchema = false, long? revision = null)
		{
			TerminalGroupIds = terminalGroupIds ?? throw new ArgumentNullException(nameof(terminalGroupIds));
			// An explicit null returnSchema becomes false, so the property is never null.
			ReturnSchema = returnSchema ?? false;
			// The revision from the previous reply; null means no cached revision is sent.
			Revision = revision;
		}

		/// <summary>
		/// Идентификаторы групп терминалов.
		/// </summary>
		[DataMember(IsRequired = true), Field(Obligatority = Obligatority.Required)]
		public Guid[] TerminalGroupIds { get; }

		/// <summary>
		/// Возвращать ли схему зала и столов.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public bool ReturnSchema { get; }

		/// <summary>
		/// Не возвращать схему зала, если текущая версия не изменилась.
		/// </summary>
		[DataMember(IsRequired = false), Field(Obligatority = Obligatority.Optional)]
		public long? Revision { get; }
	}
}
