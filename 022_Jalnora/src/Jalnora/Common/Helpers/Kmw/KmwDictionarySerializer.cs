/*
 * Writes an IDictionary as one element, named by the options' Name or else by the property,
 * holding one Item element per entry. Each entry's key and value become invariant text through
 * their TypeDescriptor converters. Deserialize finds those Item elements by XPath and converts the
 * texts back with the converters of TKey and TValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml.XPath;

namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// Writes a dictionary as an element named after the property holding one Item element per
    /// entry, with its Key and Value as attributes; Deserialize reads them back.
    /// </summary>
    public class KmwDictionarySerializer : KmwElementSerializer
    {
        private const string ITEM = "Item";
        private const string KEY = "Key";
        private const string VALUE = "Value";

        public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
        {
            IDictionary dictionary = value as IDictionary;
            // Returning false instead of throwing lets the caller use the default writing for a
            // null or non-dictionary value.
            if (dictionary == null)
                return false;

            writer.WriteStartElement(options != null && !string.IsNullOrEmpty(options.Name) ? options.Name : property);
            foreach (DictionaryEntry entry in dictionary)
            {
                writer.WriteStartElement(ITEM);
                writer.WriteValue(KmwElementType.Attribute, KEY, ToText(entry.Key));
                writer.WriteValue(KmwElementType.Attribute, VALUE, ToText(entry.Value));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            return true;
        }

        /// <summary>
        /// Adds to the dictionary the entries written under the property's element anywhere below
        /// the navigator.
        /// </summary>
        public static void Deserialize<TKey, TValue>(object container, string property, XPathNavigator navigator, IDictionary<TKey, TValue> dictionary)
        {
            // A path starting with // is searched from the document root, not from the navigator's
            // node, so Item elements under every element with this name are read.
            XPathNodeIterator items = navigator.Select("//" + property + "/" + ITEM);
            while (items.MoveNext())
            {
                string key = items.Current.GetAttribute(KEY, string.Empty);
                string value = items.Current.GetAttribute(VALUE, string.Empty);
                // The indexer assignment means a key repeated in the markup keeps its last value
                // instead of throwing.
                dictionary[FromText<TKey>(key)] = FromText<TValue>(value);
            }
        }

        private static string ToText(object value)
        {
            // A null key or value is written as the empty string, and reading it back passes that
            // empty string to the converter of TKey or TValue.
            return value == null ? string.Empty : TypeDescriptor.GetConverter(value).ConvertToInvariantString(value);
        }

        private static T FromText<T>(string text)
        {
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, CultureInfo.InvariantCulture, text);
        }
    }
}
