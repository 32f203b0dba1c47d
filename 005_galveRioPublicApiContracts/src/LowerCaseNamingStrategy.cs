using Newtonsoft.Json.Serialization;

namespace galveRio.PublicApi.Contracts
{
	/// <summary>
	/// Newtonsoft naming strategy that lowercases whole property names, so "OrganizationId" becomes
	/// "organizationid" rather than camelCase.
	/// </summary>
	public class LowerCaseNamingStrategy : NamingStrategy
	{
		public LowerCaseNamingStrategy(bool processDictionaryKeys, bool overrideSpecifiedNames)
		{
			ProcessDictionaryKeys = processDictionaryKeys;
			OverrideSpecifiedNames = overrideSpecifiedNames;
		}

		public LowerCaseNamingStrategy(bool processDictionaryKeys, bool overrideSpecifiedNames, bool processExtensionDataNames) :
			this(processDictionaryKeys, overrideSpecifiedNames)
		{
			ProcessExtensionDataNames = processExtensionDataNames;
		}

		public LowerCaseNamingStrategy()
		{
		}

		protected override string ResolvePropertyName(string name)
		{
			// ToLowerInvariant ignores the current culture, so the resulting names do not vary with
			// the culture the process runs under.
			return name.ToLowerInvariant();
		}
	}
}
