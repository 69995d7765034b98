/*
 * Lets a property grid choose a wiki server by name from the servers stored in the KB property
 * "GxWikiServerList". ExternalWikiServer pairs a display name with its GxWikiServer. The converter
 * builds one such pair per stored server for the drop-down, and turns a pair into its name for
 * display. On text entry it looks the name up in the same list to rebuild a pair. The list is read
 * from the model on each call, so the choices follow the current KB setting.
 */
using System;
using CaldaTro.Common.Wiki;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Packages.WikiEngine
{
    [TypeConverter(typeof(ExternalWikiServerConverter))]
    public class ExternalWikiServer
    {
        string m_name = null;
        GxWikiServer m_server = null;

        public GxWikiServer WikiServer
        {
            get { return m_server; }
            set { m_server = value; }
        }

        public string WikiName
        {
            get { return m_name; }
            set { m_name = value; }
        }
    }

    public class ExternalWikiServerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string));
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType == typeof(string));
        }

        /// <summary>
        /// Produces one new wrapper per stored server, in list order. When the KB property is
        /// missing or is not a GxWikiServerList, the collection is empty.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            KBModel model = PropertyContextHelper.GetModel(context);
            GxWikiServerList servers = model.KB.Properties.GetPropertyValue("GxWikiServerList") as GxWikiServerList;

            System.Collections.ArrayList list = new System.Collections.ArrayList();
            if (servers != null)
            {
                foreach (GxWikiServer server in servers.Servers)
                {
                    ExternalWikiServer wiki = new ExternalWikiServer();
                    wiki.WikiName = server.Name;
                    wiki.WikiServer = server;
                    list.Add(wiki);
                }
            }

            return new TypeConverter.StandardValuesCollection(list);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Exclusive standard values limit the grid to the listed servers instead of free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Any value that is not a wrapper, including null, converts to null; destinationType
            // is not checked here.
            if (!(value is ExternalWikiServer))
                return null;

            return ((ExternalWikiServer)value).WikiName;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value == null || String.IsNullOrEmpty(value.ToString()))
                return null;

            KBModel model = PropertyContextHelper.GetModel(context);
            GxWikiServerList servers = model.KB.Properties.GetPropertyValue("GxWikiServerList") as GxWikiServerList;
            if (servers == null)
                return null;

            // Names are compared after lower-casing both sides, so typing "mywiki" matches a
            // server named "MyWiki", and the returned wrapper carries the server's own spelling.
            // The first match wins, and no match yields null.
            foreach (GxWikiServer server in servers.Servers)
            {
                if (server.Name.ToLower() == value.ToString().ToLower())
                {
                    ExternalWikiServer wiki = new ExternalWikiServer();
                    wiki.WikiName = server.Name;
                    wiki.WikiServer = server;
                    return wiki;
                }
            }

            return null;
        }
    }
}
