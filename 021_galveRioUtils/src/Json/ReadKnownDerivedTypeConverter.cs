using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace galveRio.Utils.Json
{
    internal class ReadKnownDerivedTypeConverter : JsonConverter
    {
        public override bool CanRead => true;

        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType)
        {
            // Inheritance is not used here, so only the declared base carrying the attributes is
            // matched, and the subtype read back is not matched again.
            return KnownDerivedTypeCache.Instance.Get(objectType, false).HasValue;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
            JsonSerializer serializer)
        {
            var knownDerivedTypesInfo = KnownDerivedTypeCache.Instance.Get(objectType, false);
            if (!knownDerivedTypesInfo.HasValue)
            {
                throw new NullReferenceException(nameof(knownDerivedTypesInfo));
            }

            var jObject = JObject.Load(reader);
            // A missing tag property makes the indexer return null, so this throws before the
            // supported-names check is reached.
            var typeName = jObject[knownDerivedTypesInfo.Value.TypeNameProperty].Value<string>();
            // The tag is removed so it does not reach the subtype as an unknown member.
            jObject.Remove(knownDerivedTypesInfo.Value.TypeNameProperty);
            // ReSharper disable once PossibleNullReferenceException
            var attribute = knownDerivedTypesInfo.Value.Attributes
                .FirstOrDefault(x => x.TypeName == typeName);

            if (attribute == null)
            {
                throw new NotSupportedException($"KnowDerivedTypeAttribute with name \"{typeName}\" is not supported.");
            }

            var type = attribute.Type;

            // The subtype is read with the outer serializer, so its own members still use the
            // shared converters.
            return jObject.ToObject(type, serializer);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
