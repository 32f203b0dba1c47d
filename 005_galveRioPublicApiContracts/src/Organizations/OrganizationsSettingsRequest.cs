/*
 * Settings query validated in its constructor. It needs either a non-empty legacy Types array or a
 * non-null, non-empty Parameters array, bounds every parameter value, and stores Parameters as an
 * empty array rather than null.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using galveRio.Common.Contracts.Attributes;

namespace galveRio.PublicApi.Contracts.Organizations
{
    [DataContract]
    public class OrganizationsSettingsRequest
    {
        public OrganizationsSettingsRequest(
            OrganizationSettingsParameters[] parameters, OrganizationSettingsType[] types = null, Guid[] organizationIds = null,
            bool includeDisabled = false, string[] returnExternalData = null)
        {
            // Parameters are demanded only when Types is null or empty; with types = [t] and
            // parameters = null, construction succeeds.
            if (types == null || !types.Any())
            {
                if (parameters == null)
                {
                    throw new ArgumentNullException(nameof(parameters));
                }

                if (!parameters.Any())
                {
                    throw new ArgumentException("At least one parameter required.");
                }
            }

            // Each value is cast to ulong and compared with 0xFFFFFF. A value of 0x1000000 or more
            // throws, while one of 0xFFFFFF passes.
            if (parameters != null && parameters.Any(prm => (ulong)prm > 0xFFFFFFul))
            {
                throw new ArgumentException("Unsupported parameters value.");
            }

            // After this, Parameters is never null, so consumers need no null check; Types may
            // still be null.
            Parameters = parameters ?? Array.Empty<OrganizationSettingsParameters>();
            Types = types;
            OrganizationIds = organizationIds;
            IncludeDisabled = includeDisabled;
            ReturnExternalData = returnExternalData;
        }

        [DataMember(IsRequired = false)]
        public Guid[] OrganizationIds { get; }

        [DataMember(IsRequired = false)]
        public bool IncludeDisabled { get; }

        [DataMember(IsRequired = false), Obsolete("Use 'Parameters' instead"), HideFromDocumentation]
        public OrganizationSettingsType[] Types { get; }
        [DataMember(IsRequired = false)]
        public OrganizationSettingsParameters[] Parameters { get; }
        [DataMember(IsRequired = false)]
        public string[] ReturnExternalData { get; }
    }
}
