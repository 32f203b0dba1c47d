/*
 * Reads polymorphic JSON for a type that carries KnownDerivedType attributes itself. ReadJson
 * loads the object and takes out its tag property, then picks the attribute whose TypeName
 * matches, falling back to the default one. It then deserializes the remaining members as that
 * attribute's concrete Type with the same serializer.
 */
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
            // Inherit is false, so a derived type is matched only when it declares attributes of
            // its own. This keeps the concrete-type pass at the end of ReadJson from coming back
            // here.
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

            // A JSON null reads as a null member.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var jObject = JObject.Load(reader);
            // A missing tag, or one that is null, leaves typeName null, so only a default
            // attribute can match.
            var typeName = jObject[knownDerivedTypesInfo.Value.TypeNameProperty]?.Value<string>();
            // The tag is dropped before the remaining members are mapped onto the concrete type.
            jObject.Remove(knownDerivedTypesInfo.Value.TypeNameProperty);
            // ReSharper disable once PossibleNullReferenceException
            // A missing or unknown tag reads as the type marked IsDefault, when there is one.
            var attribute = knownDerivedTypesInfo.Value.Attributes
                .FirstOrDefault(x => x.TypeName == typeName)
                ?? knownDerivedTypesInfo.Value.Attributes.FirstOrDefault(x => x.IsDefault);

            if (attribute == null)
            {
                // For example, the tag "circle" with no attribute named "circle" and no default
                // attribute ends up here.
                throw new NotSupportedException($"KnowDerivedTypeAttribute with name \"{typeName}\" is not supported.");
            }

            var type = attribute.Type;

            return jObject.ToObject(type, serializer);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
