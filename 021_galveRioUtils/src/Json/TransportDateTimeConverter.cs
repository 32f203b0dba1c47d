/*
 * Reads and writes dates as text with a space before the time and millisecond precision.
 */
using Newtonsoft.Json.Converters;

namespace galveRio.Utils.Json
{
    internal class TransportDateTimeConverter : IsoDateTimeConverter
    {
        public TransportDateTimeConverter()
        {
            DateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";
        }
    }
}
