/*
 * Writes an object whose runtime type matches an inherited KnownDerivedType attribute. It first
 * serializes the object's own members as usual, then adds the attribute's tag as the first
 * property. Those members are written through the outer serializer, which would pick this
 * converter again. To stop that, skipNext makes CanWrite return false for exactly one query.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace galveRio.Utils.Json
{
    internal class WriteKnownDerivedTypeConverter : JsonConverter
    {
        // Set while this converter writes an object's own members through the outer serializer:
        // that object is then written plainly once, and its nested tagged members keep their tags.
        [ThreadStatic]
        private static bool skipNext;

        public override bool CanRead => false;

        public override bool CanWrite
        {
            get
            {
                // Reading CanWrite clears the flag, so only the query right after the flag is set
                // returns false. The flag is per thread, so concurrent serializations do not
                // affect each other.
                if (!skipNext) return true;
                skipNext = false;
                return false;
            }
        }

        public override bool CanConvert(Type objectType)
        {
            return KnownDerivedTypeCache.Instance.Get(objectType, true).HasValue;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var type = value.GetType();
            var knownDerivedTypesInfo = KnownDerivedTypeCache.Instance.Get(type, true);
            if (!knownDerivedTypesInfo.HasValue)
            {
                throw new NullReferenceException(nameof(knownDerivedTypesInfo));
            }

            // The match is on the exact runtime type. A subclass of a listed type that is not
            // listed itself throws, even though CanConvert accepted it through inheritance.
            var attribute = knownDerivedTypesInfo.Value.Attributes.FirstOrDefault(x => x.Type == type);
            if (attribute == null)
            {
                throw new NotSupportedException($"KnowDerivedTypeAttribute with type \"{type.Name}\" is not supported.");
            }

            var typeName = attribute.TypeName;

            skipNext = true;
            var jObject = JObject.FromObject(value, serializer);
            // AddFirst puts the tag before the members, so a reader can find it at the start of
            // the object.
            jObject.AddFirst(new JProperty(knownDerivedTypesInfo.Value.TypeNameProperty, typeName));
            jObject.WriteTo(writer);

            writer.Flush();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
            JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
