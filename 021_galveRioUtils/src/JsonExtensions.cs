/*
 * JSON helpers that all share one settings object, built by the static constructor. It uses
 * camel-case names, indented output, the transport date format and both known-derived-type
 * converters. Initialize gives caller-owned settings the same setup. The string and byte overloads
 * pass those settings to JsonConvert. FromJsonObject maps an object to another type through a
 * JObject, using a serializer created from the same settings.
 */
using galveRio.Utils.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Text;

namespace galveRio.Utils
{
    public static class JsonExtensions
    {
        private static readonly JsonSerializerSettings Settings;
        private static readonly JsonSerializer JsonSerializer;

        static JsonExtensions()
        {
            Settings = new JsonSerializerSettings();
            // The settings are filled in before the serializer is created from them.
            Initialize(Settings);
            // Здесь сериализатор необходим для сериализации объектов из JObject, которые не являются JToken
            JsonSerializer = JsonSerializer.Create(Settings);
        }

        /// <summary>
        /// Each call appends converters, so calling it twice on the same settings lists every
        /// converter twice.
        /// </summary>
        public static void Initialize(this JsonSerializerSettings settings)
        {
            SetupDefaults(settings);
            ApplyConverters(settings);
        }

        [Obsolete(@"Метод написан для специфического кейса при обработке полиморфизмом. Скорее всего вы не хотите его использовать в других ситуациях и вам нужен метод Initialize ")]
        public static void SetupDefaults(this JsonSerializerSettings settings)
        {
            // The two false arguments leave dictionary keys and names set explicitly on members in
            // their written case; only the other member names become camel case.
            settings.ContractResolver = new CamelCasePropertyNamesContractResolver
            {
                IgnoreSerializableInterface = true,
                NamingStrategy = new CamelCaseNamingStrategy(false, false)
            };
            settings.Formatting = Formatting.Indented;
            // This keeps any converters the caller already added and appends after them.
            if (settings.Converters == null)
            {
                settings.Converters = new List<JsonConverter>();
            }

            settings.Converters.Add(new TransportDateTimeConverter());
        }

        private static void ApplyConverters(JsonSerializerSettings settings)
        {
            // The read converter never writes and the write converter never reads, so each
            // direction is handled by only one of them.
            settings.Converters.Add(new ReadKnownDerivedTypeConverter());
            settings.Converters.Add(new WriteKnownDerivedTypeConverter());
        }

        public static string ToJson<T>(this T value)
        {
            return JsonConvert.SerializeObject(value, Settings);
        }

        public static T FromJson<T>(this string value)
        {
            return JsonConvert.DeserializeObject<T>(value, Settings);
        }

        public static object FromJson(this string value)
        {
            // Without a target type the result is the library's generic token structure rather
            // than a typed object.
            return JsonConvert.DeserializeObject(value, Settings);
        }

        public static object FromJson(this string value, Type type)
        {
            return JsonConvert.DeserializeObject(value, type, Settings);
        }

        public static T FromJson<T>(this byte[] value)
        {
            // The bytes are decoded as UTF-8 before parsing.
            return JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(value), Settings);
        }

        public static object FromJson(this byte[] value)
        {
            return JsonConvert.DeserializeObject(Encoding.UTF8.GetString(value), Settings);
        }

        /// <summary>
        /// Как ToObject&lt;T&gt; только не работает с жуткими недокументированными багами в случае полиморфизма.
        /// Лишен побочных эффектов, в данном конкретном случае возвращает новый объект с копиями аттрибутов исходного объекта, в случае успешного выполнения.
        /// Любые другие изменения исходного объекта и изменения в возвращенном объекте не будут отражены нигде.
        /// </summary>
        public static T FromJsonObject<T>(this object value)
        {
            // A round trip through a JObject. Writing adds the tag, and reading uses it to pick
            // the concrete type. For example, a value whose type is listed as "circle", read as
            // its base type T, comes back as a new object of that same concrete type.
            return JObject.FromObject(value, JsonSerializer).ToObject<T>(JsonSerializer);
        }
    }
}
