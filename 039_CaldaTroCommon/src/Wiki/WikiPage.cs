/*
 * Serializable wiki page that keeps its text only as a compressed UTF-8 blob. StorableContent
 * compresses on write and decompresses on read. EditableContent and BrowsableContent pass that
 * text through a ContentConverter that is built lazily from the Module. GetReferences scans the
 * decompressed text for [[Type.Id]] links and yields entity keys. For XML, the text travels
 * through StorableContent, because CompressedContent, Module and the converted views are all
 * marked XmlIgnore. Model, Converter and the read-only check all need Module to be set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common;
using Jalnora.Udm.Framework;
using Jalnora.Wiki.Common;


namespace CaldaTro.Common.Wiki
{
    [Serializable()]
    [DefaultProperty("Name")]
    public class WikiPage : IWikiPage, IDescriptive
    {
        #region Private Fields & constants
        /// <summary>
        /// NonSerialized, so binary serialization drops the converter; Converter rebuilds it on
        /// first access.
        /// </summary>
        [NonSerialized()] private ContentConverter m_Converter;

        #endregion
        #region IWikiPage members


        [Browsable(true)]
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        private string m_Name;


        [Browsable(false)]
        public string Type { get { return m_Type; } set { m_Type = value; } }
        private string m_Type;

        [Browsable(false)]
        [XmlIgnore()]
        public ContentConverter Converter
        {
            get
            {
                // Built with whatever Module is set at the first read; changing Module afterwards
                // does not replace it.
                if (m_Converter == null)
                    m_Converter = new ContentConverter(Module);                
                return m_Converter;
            }
            set
            {
                m_Converter = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public string BrowsableContent
        {
            get
            {
                return Converter.ToBrowsable(StorableContent);    
            }
        }
        
        [Browsable(false)]
        [XmlIgnore()]
        public string EditableContent 
        {
            get
            {
                return Converter.ToEditable(StorableContent);
            }
            set
            {
                // Editor text is converted to storage form before it is compressed; the getter
                // reverses that path.
                StorableContent = Converter.ToStorable(value);
            }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        public DateTime Modified
        {
            get { return m_Modified; }
            set { m_Modified = value; }
        }
        private DateTime m_Modified;

        
        [Browsable(false)]
        [XmlIgnore()]
        public string ModifiedStr
        {
            // Joins long date and long time with a bare comma, while ModifiedStrShort uses " , ".
            // Both use the current culture's formats.
            get { return Modified.ToLongDateString() + "," + Modified.ToLongTimeString(); }
        }

        [Browsable(true)]
        [DisplayName("Last change")]
        [XmlIgnore()]
        public string ModifiedStrShort
        {
            get { return Modified.ToShortDateString() + " , " + Modified.ToLongTimeString(); }
        }

        [Browsable(true)]
        [XmlIgnore()]
        public static string[] Categories
        {
            get { return new string[] { "uno", "dos" }; }
            set { }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        public int Revision { get { return m_Revision; } set { m_Revision = value; } }
        private int m_Revision;

        [Browsable(false)]
        public string StorableContent
        {
            get
            {
                // Null compressed content reads as null.
                if (CompressedContent == null)
                {
                    return null;
                }

                BinaryStream stream = Jalnora.Common.Helpers.Compression.Compressor.Decompress(CompressedContent);

                // 5242880 is 5 × 1024 × 1024. Above that size a generation-2 collection is
                // requested: Forced above 10485760 bytes (10 MiB) and Optimized otherwise. For
                // example, 7 MiB gives Optimized and 12 MiB gives Forced.
                if (stream.Length > 5242880) // 5MB
                {
                    GC.Collect(2, stream.Length > 10485760 ? GCCollectionMode.Forced : GCCollectionMode.Optimized);
                }

                return Jalnora.Common.Helpers.Convert.ToString(System.Text.Encoding.UTF8, stream.GetBytes());
            }
            set
            {
                // Null clears the blob; any other string, empty included, is compressed and
                // stored.
                CompressedContent = value != null ? BinaryStream.FromBytes(Jalnora.Common.Helpers.Compression.Compressor.CompressString(value)) : null;
            }
        }

       

        [XmlIgnore()]
        internal BinaryStream CompressedContent { get; private set; }

        #endregion

        #region Module

        [XmlIgnore(), Browsable(false)]
        public KBModel Model
        {
            get
            {
                // Throws NullReferenceException when Module is not set.
                return Module.Model;
            }
        }

        [NonSerialized()]
        private Module m_Module;

        [XmlIgnore(), Browsable(false)]
        public Module Module
        {
            get { return m_Module; }
            set { m_Module = value;  }
        }

        #endregion

        #region Serialization & Deserialization methods

        /// <summary>
        /// An iterator, so nothing is decompressed until enumeration starts. Links are matched line
        /// by line and non-greedily, so several links on one line are found separately, and a link
        /// that spans lines is not found.
        /// </summary>
        public IEnumerable<EntityKey> GetReferences()
        {
            if (CompressedContent != null)
            {
                BinaryStream stream = Jalnora.Common.Helpers.Compression.Compressor.Decompress(CompressedContent);
                using (System.IO.Stream content = stream.GetStream())
                using (System.IO.StreamReader sr = new System.IO.StreamReader(content, System.Text.Encoding.UTF8))
                {
                    for (string line = sr.ReadLine(); line != null; line = sr.ReadLine())
                    {
                        foreach (System.Text.RegularExpressions.Match match in WikiRegEx.Matches("(\\[\\[).*?(\\]\\])", WikiRegEx.Scape(line)))
                        {
                            string linkType = GetType(match.Value);
                            string linkIdStr = GetId(match.Value);

                            int linkId;
                            // Both the type and the id text must be non-empty. A numeric id is
                            // used as it is. Any other id is resolved by name through
                            // WikiPageProvider, and -1 means unresolved, so the link is skipped.
                            // The type text must be GUID text, or the next line throws.
                            if (linkType.Length == 0 || linkIdStr.Length == 0 ||
                                (!int.TryParse(linkIdStr, out linkId) && (linkId = WikiPageProvider.GetId(Model, linkType, linkIdStr)) == -1))
                            {
                                continue;
                            }

                            yield return new EntityKey(new Guid(linkType), linkId);
                        }
                    }
                }
            }
        }

        private static string GetId(string link)
        {
            // Strips the surrounding brackets, cuts off display text after a '|' that is not the
            // first character, and returns what follows the first '.'. For example,
            // "[[T.Page|label]]" gives "Page"; without a '.' the whole inner text is returned.
            link = link.Substring(2, link.Length - 4);
            if (link.IndexOf('|') > 0) { link = link.Substring(0, link.IndexOf('|')); }
            return link.Substring(link.IndexOf('.') + 1);
        }

        /// <summary>
        /// For "[[T.Name]]" this returns "T". A link without '.' returns an empty string.
        /// </summary>
        private static string GetType(string link)
        {
            link = link.Substring(2, link.Length - 4);
            int dot = link.IndexOf('.');
            return dot < 0 ? string.Empty : link.Substring(0, dot);
        }

        #endregion

        #region IDescriptive members

        public string Description
        {
            get { return m_Name; }
        }

        bool IDescriptive.IsReadOnly
        {
            // The page is read-only exactly when the model's KB version is frozen; this needs
            // Module to be set.
            get { return Model.KBVersion.IsFrozen; }
        }

        #endregion

        #region Constructor & Factory


        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; Module must be assigned
        /// afterwards, before Converter or Model is used.
        /// </summary>
        public WikiPage()
        {
        }

        public WikiPage(Module module)
        {
            m_Module = module;
        }

        public WikiPage(Module module, string name, string internalContent)
            : this(module)
        {
            m_Name = name;
            // The content is expected in storage form and is compressed at once through the
            // StorableContent setter.
            StorableContent = internalContent;
        }
        #endregion
    }
}
