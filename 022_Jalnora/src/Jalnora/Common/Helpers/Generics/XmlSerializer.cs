/*
 * Wraps System.Xml.Serialization.XmlSerializer for one type T. Overloads without a serializer
 * argument share one instance per T, built on first use, while the others use the serializer
 * passed in. The file overloads open or create the file and hand the stream to the stream
 * overloads. The string overloads go through an XmlReader or XmlWriter over in-memory text, and
 * Clone chains the two string paths.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Jalnora.Common.Helpers.Generics
{
    /// <summary>
    /// Typed shortcuts over XmlSerializer: to and from files, streams, readers and strings, with
    /// the default serializer of T or a given one.
    /// </summary>
    public static class XmlSerializer<T>
    {
        /// <summary>
        /// Static in a generic class, so each closed type T has its own cached serializer.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer s_Serializer;

        private static System.Xml.Serialization.XmlSerializer Default
        {
            // Built lazily because constructing a serializer for a type is costly; later calls
            // reuse this instance.
            get { return s_Serializer ?? (s_Serializer = new System.Xml.Serialization.XmlSerializer(typeof(T))); }
        }

        public static T Deserialize(string path)
        {
            // The file is opened read-only and is closed whether deserialization returns or
            // throws.
            using (FileStream stream = File.OpenRead(path))
                return Deserialize(stream);
        }

        public static T Deserialize(string path, XmlNodeEventHandler unknownNode)
        {
            // A new serializer is built here so the handler is not attached to the shared Default
            // instance and never fires for other callers.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            serializer.UnknownNode += unknownNode;
            using (FileStream stream = File.OpenRead(path))
                return (T)serializer.Deserialize(stream);
        }

        public static T Deserialize(Stream stream)
        {
            return (T)Default.Deserialize(stream);
        }

        public static T Deserialize(TextReader reader)
        {
            return (T)Default.Deserialize(reader);
        }

        public static T Deserialize(XmlReader reader)
        {
            return (T)Default.Deserialize(reader);
        }

        public static T Deserialize(Stream stream, System.Xml.Serialization.XmlSerializer serializer)
        {
            return (T)serializer.Deserialize(stream);
        }

        public static T Deserialize(TextReader reader, System.Xml.Serialization.XmlSerializer serializer)
        {
            return (T)serializer.Deserialize(reader);
        }

        public static T Deserialize(XmlReader reader, System.Xml.Serialization.XmlSerializer serializer)
        {
            return (T)serializer.Deserialize(reader);
        }

        public static T DeserializeFromString(string xml)
        {
            return DeserializeFromString(Default, xml);
        }

        public static T DeserializeFromString(System.Xml.Serialization.XmlSerializer serializer, string xml)
        {
            // Read by an XmlReader that keeps an element's text even when it is only blanks (a
            // source's blank tokens), which the serializer's own text reader drops.
            using (StringReader reader = new StringReader(xml))
            using (XmlReader xmlReader = XmlReader.Create(reader))
                return (T)serializer.Deserialize(xmlReader);
        }

        public static void Serialize(T value, string path)
        {
            // File.Create truncates an existing file before anything is written.
            using (FileStream stream = File.Create(path))
                Serialize(value, stream);
        }

        public static void Serialize(T value, Stream stream)
        {
            Default.Serialize(stream, value);
        }

        public static void Serialize(T value, TextWriter writer)
        {
            Default.Serialize(writer, value);
        }

        public static void Serialize(T value, XmlWriter writer)
        {
            Default.Serialize(writer, value);
        }

        public static void Serialize(T value, Stream stream, System.Xml.Serialization.XmlSerializer serializer)
        {
            serializer.Serialize(stream, value);
        }

        public static void Serialize(T value, XmlWriter writer, System.Xml.Serialization.XmlSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }

        public static string ToString(T value)
        {
            return ToString(Default, value);
        }

        public static string ToString(System.Xml.Serialization.XmlSerializer serializer, T value)
        {
            StringBuilder text = new StringBuilder();
            // The writer must be disposed before the builder is read, since it may hold unflushed
            // output. Omitting the declaration leaves just the root element in the string.
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                serializer.Serialize(writer, value);
            return text.ToString();
        }

        /// <summary>
        /// A deep copy made by writing the value out and reading it back.
        /// </summary>
        public static T Clone(T value)
        {
            // Uses Default in both directions, so only what T's serializer writes survives the
            // copy, such as public read-write members. Anything else comes back at its default
            // value.
            return DeserializeFromString(ToString(value));
        }
    }
}
