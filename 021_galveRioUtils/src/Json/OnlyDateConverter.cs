/*
 * Json.NET converter that writes and parses dates as yyyy-MM-dd, without time.
 */
using Newtonsoft.Json.Converters;

namespace galveRio.Utils.Json
{
    public class OnlyDateConverter : IsoDateTimeConverter
    {
        public OnlyDateConverter()
        {
            base.DateTimeFormat = "yyyy-MM-dd";
        }
    }
}
