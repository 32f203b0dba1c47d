/*
 * Immutable request listing GeneralSettingsType values, requiring at least one.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.GeneralSettings
{
	[DataContract]
	public class GeneralSettingsRequest
	{
		public GeneralSettingsRequest([NotNull] GeneralSettingsType[] types)
		{
			// The null check runs first so that the Length test below never dereferences null;
			// duplicate types are not filtered.
			if (types == null)
			{
				throw new ArgumentNullException(nameof(types));
			}

			if (types.Length == 0)
			{
				throw new ArgumentException("At least one type required.");
			}

			Types = types;
		}

		[DataMember(IsRequired = true)]
		public GeneralSettingsType[] Types { get; }
	}
}
