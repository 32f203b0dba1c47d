/*
 * XML round trip through XmlSerializer: ToXml writes an unindented fragment with no declaration,
 * and FromXml reads text back as T with DTDs prohibited and no external resolver.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace galveRio.Utils
{
    public static class XmlExtensions
    {
        public static string ToXml<T>(this T value)
        {
            // The serializer is built from the value's runtime type rather than T, so a derived
            // instance keeps its own members, and a null value throws here.
            var serializer = new XmlSerializer(value.GetType());

            using (var stringWriter = new StringWriter())
            {
                using (var writer = XmlWriter.Create(stringWriter, new XmlWriterSettings
                {
                    Indent = false,
                    OmitXmlDeclaration = true,
                }))
                {
                    serializer.Serialize(writer, value);
                    return stringWriter.ToString();
                }
            }
        }
        
        public static T FromXml<T>(this string value)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var reader = new StringReader(value))
            using (var xmlReader = XmlReader.Create(reader, new XmlReaderSettings
            {
                DtdProcessing = DtdProcessing.Prohibit,
                XmlResolver = null,
            }))
                return (T)serializer.Deserialize(xmlReader);
        }
    }
}
