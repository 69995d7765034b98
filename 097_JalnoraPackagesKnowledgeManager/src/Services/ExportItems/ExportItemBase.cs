/*
 * Reads an XML element's attributes into a string map, then converts them on request to typed
 * values through the target type's TypeConverter. Each successful conversion is cached by
 * attribute name. Derived items call ReadAllAttributes while the reader sits on the element, then
 * query values with GetAttributeValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using Jalnora.Common.Exceptions;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
    internal class ExportItemBase
    {
        private readonly Dictionary<string, string> m_Attributes;
        private readonly Dictionary<string, object> m_CachedAttributes;

        protected ExportItemBase()
        {
            m_Attributes = new Dictionary<string, string>();
            m_CachedAttributes = new Dictionary<string, object>();
        }

        protected void ReadAllAttributes(XmlReader reader)
        {
            if (reader.HasAttributes)
            {
                for (int i = 0; i < reader.AttributeCount; i++)
                {
                    reader.MoveToAttribute(i);
                    m_Attributes[reader.Name] = reader.Value;
                }
                // Returns the reader from the last attribute to the element so the caller can go
                // on reading its content.
                reader.MoveToElement();
            }
        }

        public bool GetAttributeValue<T>(string attrName, out T value)
        {
            string attrValue;
            object cachedValue;
            if (m_CachedAttributes.TryGetValue(attrName, out cachedValue))
            {
                value = (T)cachedValue;
                return true;
            }

            // A missing or empty attribute skips conversion and falls through to default(T) with
            // false.
            if (m_Attributes.TryGetValue(attrName, out attrValue) && !string.IsNullOrEmpty(attrValue))
            {
                try
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(typeof(T));
                    value = (T)converter.ConvertFrom(attrValue);
                    m_CachedAttributes[attrName] = value;
                    return true;
                }
                catch (Exception ex)
                {
                    // Conversion failures are logged rather than rethrown, so the caller gets
                    // false and default(T), and nothing is cached.
                    ExceptionManager.LogException(ex);
                }
            }
            value = default(T);
            return false;
        }
    }
}
