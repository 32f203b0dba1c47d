/*
 * Key-value pair of external string data; both parts are required and must be non-null.
 */
namespace galveRio.PublicApi.Contracts.Common
{
    using System;
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    /// <summary>
    /// Внешняя информация.
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class ExternalData
    {
        public ExternalData(string key, string value)
        {
            // Key is checked first, so when both are null the exception names key. Empty strings
            // pass.
            this.Key = key ?? throw new ArgumentNullException(nameof(key));
            this.Value = value ?? throw new ArgumentNullException(nameof(value));
        }

        [DataMember(IsRequired = true)]
        public string Key { get; }

        [DataMember(IsRequired = true)]
        public string Value { get; }
    }
}
