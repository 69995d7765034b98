/*
 * Serializes objects to XML by reflection, using Kmw attributes on their types and properties, and
 * also serves as the IKmwWriter that serializers write through. WriteObject first filters the
 * object, then either hands it to a custom serializer or walks it. To walk it, the code opens an
 * optional root element, asks KmwReader to sort the annotated properties into attributes, elements
 * and collections, and writes them in that order with extended metadata in between. It then closes
 * with properties, categories and the end tag. Collection items recurse into WriteObject. Instance
 * methods forward to one XmlWriter that Close or Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.Packages.KnowledgeManager.Services.Import;
using Jalnora.Packages.KnowledgeManager.Services.Notifications;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Properties;
using System.Xml;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Tracing;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
    /// <summary>
    /// Owns the XmlWriter it creates; call Close or dispose it when finished so buffered output
    /// reaches the file or text writer.
    /// </summary>
    internal class KmwWriter : IKmwWriter, IDisposable
    {
        private readonly XmlWriter m_Writer;

        /// <summary>
        /// Writes to a file path with indentation and the default XML declaration.
        /// </summary>
        public KmwWriter(string file)
        {
            var settings = new XmlWriterSettings { Indent = true };
            m_Writer = XmlWriter.Create(file, settings);
        }

        /// <summary>
        /// Omits the XML declaration, so the output can sit inside text the caller is already
        /// writing.
        /// </summary>
        public KmwWriter(TextWriter txtWriter)
        {
            var settings = new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true };
            m_Writer = XmlWriter.Create(txtWriter, settings);
        }

        /// <summary>
        /// Entry point for a root object: options come only from the KmwElement attribute on the
        /// object's own type, since there is no containing property; the flush pushes the whole
        /// tree to the underlying target before returning.
        /// </summary>
        public void WriteObject(object obj, SerializationContext context)
        {
            KmwElementAttribute options = KmwReader.ComposeOptions(obj, null);
            WriteObject(obj, options, context);
            m_Writer.Flush();
        }

        public void WritePropertiesObject(object obj)
        {
            WritePropertiesObject(m_Writer, obj);
        }

        /// <summary>
        /// Only PropertiesObject instances are written, through ExportPropertiesVisitor with
        /// KMString values; any other object writes nothing.
        /// </summary>
        internal static void WritePropertiesObject(XmlWriter writer, object obj)
        {
            PropertiesObject properties = obj as PropertiesObject;
            if (properties != null)
                properties.SerializeToXml<KMString>(writer, new ExportPropertiesVisitor());
        }

        public void WriteObject(object obj, KmwElementAttribute options, SerializationContext context)
        {
            WriteObject(this, obj, options, context);
        }

        /// <summary>
        /// Static so custom serializers can recurse through any IKmwWriter. A custom serializer
        /// gets no container, property name or type, only the object and its options; otherwise the
        /// four steps must run in order, because the start element opened first is closed by
        /// WriteEndInformation.
        /// </summary>
        internal static void WriteObject(IKmwWriter writer, object obj, KmwElementAttribute options, SerializationContext context)
        {
            if (FilterObject(obj))
                return;

            if (options.CustomSerializerType != null)
                options.Serializer.Serialize(null, null, null, obj, writer, options, context);
            else
            {
                bool startOpened;
                bool serializeProperties;
                WriteStartInformation(writer, obj, options, out startOpened, out serializeProperties);
                var attributes = new List<KmwElementInfo>();
                var elements = new List<KmwElementInfo>();
                var collections = new List<KmwCollectionInfo>();
                KmwReader.ReadKmwTypeInformation(obj, attributes, elements, collections, options);
                WriteKmwTypeInformation(writer, obj, attributes, elements, collections, options, context);
                WriteEndInformation(writer, obj, startOpened, serializeProperties);
            }
        }

        /// <summary>
        /// Returns true to skip an object. A KmwFilterObject attribute on the type always skips it;
        /// otherwise the first public instance property carrying that attribute decides by its
        /// boolean value, e.g. a marked property returning false keeps the object. With no marked
        /// property the object is written.
        /// </summary>
        private static bool FilterObject(object obj)
        {
            Type objType = obj.GetType();

            KmwFilterObjectAttribute filterAttr = TypeInformation.GetAttribute<KmwFilterObjectAttribute>(objType);
            if (filterAttr != null)
                return true;

            foreach (PropertyInfo property in objType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy))
            {
                filterAttr = TypeInformation.GetAttribute<KmwFilterObjectAttribute>(property);
                if (filterAttr != null)
                    return (bool)property.GetValue(obj, null);
            }

            return false;
        }

        private static void WriteStartInformation(IKmwWriter writer, object obj, KmwElementAttribute options, out bool startOpened, out bool serializeProperties)
        {
            // Both flags start false, so null options mean no root element and no properties
            // section.
            startOpened = false;
            serializeProperties = false;
            if (options != null)
            {
                if (options.UseElementRoot)
                {
                    // Falls back to the runtime type name when the options give no Name.
                    string name = options.Name ?? obj.GetType().Name;
                    writer.WriteStartElement(name);
                    startOpened = true;
                }

                serializeProperties = options.SerializeProperties;
            }
        }

        /// <summary>
        /// XmlWriter only accepts attributes while the start tag is still open, so attribute-type
        /// values and extended metadata, which is written as attributes, must come before any child
        /// element or collection item.
        /// </summary>
        private static void WriteKmwTypeInformation(IKmwWriter writer, object obj, IEnumerable<KmwElementInfo> attributes,
                                                    IEnumerable<KmwElementInfo> elements, IEnumerable<KmwCollectionInfo> collections,
                                                    KmwElementAttribute containerOptions, SerializationContext context)
        {
            foreach (KmwElementInfo attInfo in attributes)
            {
                WriteElement(writer, attInfo, obj, containerOptions, context);
            }

            WriteExtendedMetadata(writer, obj, context);

            foreach (KmwElementInfo elemInfo in elements)
            {
                WriteElement(writer, elemInfo, obj, containerOptions, context);
            }

            foreach (KmwCollectionInfo collInfo in collections)
            {
                WriteCollectionProperty(writer, collInfo.Options, obj, collInfo.Info, containerOptions, context);
            }
        }

        /// <summary>
        /// Providers come from the KnowledgeManagerContext stored in the context under that key.
        /// For every provider type the object is assignable to, each entry pairs an attribute name
        /// with a delegate. ExecuteProvider is generic over the provider type, so it is closed with
        /// MakeGenericMethod and kept in the cache per type.
        /// </summary>
        private static void WriteExtendedMetadata(IKmwWriter writer, object obj, SerializationContext context)
        {
            try
            {
                if (obj != null)
                {
                    KnowledgeManagerContext ctx;
                    context.TryGetValue<KnowledgeManagerContext>("KnowledgeManagerContext", out ctx);

                    // Export extended metadata.
                    if (ctx != null && ctx.Options != null && ctx.Options.ExtendedMetadata != null)
                    {
                        foreach (var kvp in ctx.Options.ExtendedMetadata.Providers)
                        {
                            Type providerType = kvp.Key;
                            if (providerType.IsAssignableFrom(obj.GetType()))
                            {
                                foreach (var md in kvp.Value)
                                {
                                    MethodInfo gen;
                                    if (!s_GenMethodCache.TryGetValue(providerType, out gen))
                                    {
                                        gen = typeof(KmwWriter).GetMethod("ExecuteProvider", BindingFlags.Static | BindingFlags.NonPublic).MakeGenericMethod(providerType);
                                        s_GenMethodCache.Add(providerType, gen);
                                    }
                                    // Argument order matches ExecuteProvider: the entry key
                                    // becomes the attribute name and its value is the delegate.
                                    gen.Invoke(null, new object[] { writer, md.Key, md.Value, obj });
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from a provider or the reflective call ends the remaining metadata
                // for this object only; it is traced at debug level and the export continues.
                TraceManager.Debug("Extended Metadata serialization failed:");
                TraceManager.Debug(e.Message);
                // no need to notify anyone at this point
            }
        }

        /// <summary>
        /// Maps each provider type to ExecuteProvider closed over that type, so the generic method
        /// is built once per type.
        /// </summary>
        static readonly IDictionary<Type, MethodInfo> s_GenMethodCache = new Dictionary<Type, MethodInfo>();

        /// <summary>
        /// The provider has to be a Func&lt;T, object&gt; for the provider type T. A null result
        /// writes no attribute; any other result is converted by GetStringValue.
        /// </summary>
        private static void ExecuteProvider<T>(IKmwWriter writer, string property, object provider, object obj)
        {
            Func<T, object> prov = (Func<T, object>)provider;
            object value = prov((T)obj);
            if (value != null)
            {
                writer.WriteValue(KmwElementType.XmlAttribute, property, GetStringValue(value));
            }
        }

        /// <summary>
        /// KBObject values whose ReferenceType is below ByKey are written by
        /// KmwKBObjectReferenceSerializer; everything else, null values included, uses the
        /// serializer from the options.
        /// </summary>
        private static KmwElementSerializer GetSerializer(object value, KmwElementAttribute options)
        {
            if (value != null && value is KBObject && options.ReferenceType < KmwReferenceType.ByKey)
                return new KmwKBObjectReferenceSerializer();
            return options.Serializer;
        }

        private static void WriteElement(IKmwWriter writer, KmwElementInfo element, object obj, KmwElementAttribute containerOptions, SerializationContext context)
        {
            // The name comes from the options when set, else from the property, and is what the
            // container's property filter sees before any serializer runs.
            string name = String.IsNullOrEmpty(element.Options.Name) ? element.Info.Name : element.Options.Name;
            object value = element.Value;

            if ((containerOptions != null) && (!containerOptions.PropertyFilter.ShouldSerialize(obj, name, value, context)))
                return;

            KmwElementSerializer serializer = GetSerializer(value, element.Options);
            serializer.Serialize(obj, name, element.Info.PropertyType, value, writer, element.Options, context);
        }

        /// <summary>
        /// Unlike element values, the collection value is read here at write time. With UseRoot the
        /// items are wrapped in an element named by CollectionName or the property. Each item gets
        /// options merged from the collection attribute and its own type attribute and is written
        /// recursively, so nested collections nest their elements.
        /// </summary>
        private static void WriteCollectionProperty(IKmwWriter writer, KmwCollectionAttribute collectionOptions, object obj,
                                                    PropertyInfo propertyInfo, KmwElementAttribute containerOptions, SerializationContext context)
        {
            string name = collectionOptions.CollectionName ?? propertyInfo.Name;
            object value = propertyInfo.GetValue(obj, null);

            if ((containerOptions != null) && (!containerOptions.PropertyFilter.ShouldSerialize(obj, name, value, context)))
                return;

            if (collectionOptions.UseRoot)
                writer.WriteStartElement(name);

            foreach (object val in collectionOptions.Enumerator.GetItems(obj, value, context))
            {
                KmwElementAttribute options = KmwReader.ComposeOptions(val, collectionOptions);
                WriteObject(writer, val, options, context);
            }

            if (collectionOptions.UseRoot)
                writer.WriteEndElement();
        }

        /// <summary>
        /// Runs after all content: first the properties section, then, for an Entity with at least
        /// one category, a Categories element whose names are joined by commas, e.g. categories A
        /// and B give A,B. Categories and the end tag are written only when WriteStartInformation
        /// opened an element.
        /// </summary>
        private static void WriteEndInformation(IKmwWriter writer, object obj, bool startOpened, bool serializeProperties)
        {
            if (serializeProperties)
                writer.WritePropertiesObject(obj);
            if (startOpened)
            {
                Entity entity = obj as Entity;
                if (entity != null)
                {
                    var categs = entity.Categories.Select(cat => cat.Name).ToList();
                    if (categs.Any())
                        writer.WriteElementString("Categories", string.Join(",", categs.ToArray()));
                }
                writer.WriteEndElement();
            }
        }

        public void WriteValue(KmwElementType elementType, string name, object value)
        {
            WriteValue(m_Writer, elementType, name, value);
        }

        /// <summary>
        /// The element type picks the XML form. Seven types become attributes, and Content and
        /// Value become text in the open element. Transient, HTML and XmlCData become CDATA,
        /// wrapped in an element only when a name is given. XmlElement becomes a simple element,
        /// and any other type writes nothing.
        /// </summary>
        internal static void WriteValue(XmlWriter writer, KmwElementType elementType, string name, object value)
        {
            string strValue = GetStringValue(value);
            switch (elementType)
            {
                case KmwElementType.XmlAttribute:
                case KmwElementType.String:
                case KmwElementType.Reference:
                case KmwElementType.DateTime:
                case KmwElementType.Data:
                case KmwElementType.Id:
                case KmwElementType.Property:
                    writer.WriteAttributeString(name, strValue);
                    break;
                case KmwElementType.Content:
                case KmwElementType.Value:
                    writer.WriteString(strValue);
                    break;
                case KmwElementType.Transient:
                case KmwElementType.HTML:
                case KmwElementType.XmlCData:
                    if (!String.IsNullOrEmpty(name))
                        writer.WriteStartElement(name);
                    writer.WriteCData(strValue);
                    if (!String.IsNullOrEmpty(name))
                        writer.WriteEndElement();
                    break;
                case KmwElementType.XmlElement:
                    writer.WriteElementString(name, strValue);
                    break;
            }
        }

        /// <summary>
        /// Lists the same seven types as the attribute branch of WriteValue; KmwReader uses it to
        /// decide which properties are written before child elements.
        /// </summary>
        internal static bool IsAttribute(KmwElementType elementType)
        {
            return elementType == KmwElementType.XmlAttribute || elementType == KmwElementType.String || elementType == KmwElementType.Reference ||
                   elementType == KmwElementType.DateTime || elementType == KmwElementType.Data || elementType == KmwElementType.Id || elementType == KmwElementType.Property;
        }

        public void WriteStartElement(string property)
        {
            m_Writer.WriteStartElement(property);
        }

        public void WriteEndElement()
        {
            m_Writer.WriteEndElement();
        }

        public void WriteRaw(string xmlContent)
        {
            m_Writer.WriteRaw(xmlContent);
        }

        public void WriteRaw(char[] buffer, int index, int count)
        {
            m_Writer.WriteRaw(buffer, index, count);
        }

        public void WriteElementString(string name, string value)
        {
            m_Writer.WriteElementString(name, value);
        }

        /// <summary>
        /// A null value gives an empty string. A converter to KMString takes precedence, then a
        /// string conversion with invariant culture so numbers and dates do not depend on the
        /// current culture; otherwise ToString is used.
        /// </summary>
        private static string GetStringValue(object value)
        {
            if (value == null)
                return String.Empty;
            TypeConverter conv = TypeDescriptor.GetConverter(value);
            if (conv != null)
            {
                if (conv.CanConvertTo(typeof(KMString)))
                    return conv.ConvertTo(value, typeof(KMString)).ToString();
                if (conv.CanConvertTo(typeof(string)))
                    return conv.ConvertToInvariantString(value);
            }
            return value.ToString();
        }

        /// <summary>
        /// Closing also flushes the XmlWriter; Dispose calls this, so a using block is enough.
        /// </summary>
        public void Close()
        {
            if (m_Writer != null)
                m_Writer.Close();
        }

        void IDisposable.Dispose()
        {
            Close();
        }
    }
}
