/*
 * Holds the configured wiki servers and stores them as one XML string through its type converter.
 * ConvertTo serializes the list with XmlSerializer and ConvertFrom rebuilds it, so the string
 * written by one is the input the other expects. Failures on either side are swallowed and
 * replaced by an empty list or an empty string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Common.Helpers.Generics;

namespace Jalnora.Packages.WikiEngine
{
    [Serializable()]
    [TypeConverter(typeof(GxWikiServerListConverter))]
    public class GxWikiServerList
    {
        private List<GxWikiServer> m_servers = new List<GxWikiServer>();

        public GxWikiServerList()
        {

        }

        public List<GxWikiServer> Servers
        {
            get { return m_servers; }
            set { m_servers = value; }
        }

        /// <summary>
        /// Lookup ignores case by lower-casing both names and returns the first match, or null when
        /// none match.
        /// </summary>
        public GxWikiServer GetByName(string name)
        {
            foreach (GxWikiServer server in m_servers)
            {
                if (server.Name.ToLower() == name.ToLower())
                    return server;
            }

            return null;
        }

        /// <summary>
        /// Replaces the target's contents with this list's items in the same order; the target
        /// keeps its own list object rather than having it swapped.
        /// </summary>
        public void CopyTo(GxWikiServerList server)
        {
            server.Servers.Clear();
            foreach (GxWikiServer i in m_servers)
            {
                server.Servers.Add(i);
            }
        }

    }

    public class GxWikiServerListConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string));
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType == typeof(string));
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string && !String.IsNullOrEmpty(value.ToString()))
            {
                try
                {
                    // Any deserialization error falls through to a new empty list, as do null,
                    // non-string and empty input.
                    return XmlSerializer<GxWikiServerList>.DeserializeFromString(value.ToString());
                }
                catch { }
            }

            return new GxWikiServerList();
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType != typeof(string))
                return null;

            if (!(value is GxWikiServerList))
                return String.Empty;

            try
            {
                return XmlSerializer<GxWikiServerList>.ToString(value as GxWikiServerList);
            }
            catch { }

            return String.Empty;
        }
    }

}
