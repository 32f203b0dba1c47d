/*
 * Print option modes written to JSON by name; it has no DataContract attributes, unlike most enums
 * here.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AutoServicePrintOptions
    {
        Disabled = 0,
        Enabled = 1, //вычисляется автоматически
        SetFromApi = 2 //Поле устанавливается через API
    }
}
