/*
 * Base for import items that stand for knowledge base entities rather than ordinary objects. The
 * constructor keeps the element's outer XML compressed in Content, and Navigator decompresses it
 * on demand into an XPath document placed on the element. Dispose only drops that navigator;
 * Content stays, so it can be rebuilt. PrepareImport must be given a non-null import model before
 * Model, BaseModel or Import are read. Many IExportItem members return fixed values such as no
 * conflict, empty checksum and no property values, while subclasses supply key, version data and
 * saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers.Compression;
using Jalnora.KM.Framework.Objects;
using Jalnora.Packages.KnowledgeManager.Helpers;
using Jalnora.Packages.KnowledgeManager.Tasks;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;
using System.IO;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
    internal abstract class EntityItem : ExportItemBase, IExportItem, IDisposable
    {
        private XPathNavigator m_Navigator;
        private OutputMessages m_OutputMessages;
        private KBModel m_Model;
        private KBModel m_BaseModel;
        private IKnowledgeManagerImport m_Import;
        private readonly Guid m_Type;
        private readonly string m_Name;
        private KBObjectStatus m_KMWStatus;

        /// <summary>
        /// Checks if the model as an object with the given key.
        /// </summary>
        public abstract bool IsActive(KBModel model);

        public abstract int VersionId { get; }

        public abstract DateTime? LastUpdate { get; }

        public abstract DateTime? VersionDate { get; }

        /// <summary>
        /// Always reports false and ignores any assignment.
        /// </summary>
        public bool MetadataOnly
        {
            get { return false; }
            set { }
        }

        public abstract Jalnora.Udm.Framework.EntityKey Key { get; }

        public abstract void Save();
        public abstract void Restore();
        public abstract bool IsNull();
        public abstract bool IsFullLoaded();
        public abstract IExportItem Clone();

        /// <summary>
        /// Takes name and guid from the reader's current element before the other constructor
        /// consumes it.
        /// </summary>
        protected EntityItem(XmlReader navig, Guid type, KMFileInfo kminfo)
            : this(navig, type, navig.GetAttribute("name"), navig.GetAttribute("guid"), kminfo) { }

        protected EntityItem(XmlReader navig, Guid type, string name, string guid, KMFileInfo kminfo)
        {
            m_Type = type;
            m_Name = name;
            // A missing or empty guid attribute gives Guid.Empty; text that is not a GUID makes
            // the Guid constructor throw FormatException.
            Guid = String.IsNullOrEmpty(guid)
                           ? Guid.Empty : new Guid(guid);
            if (navig != null)
            {
                ReadAllAttributes(navig);
                // ReadOuterXml moves the reader past the whole element, so the attribute read has
                // to come before it.
                string def = navig.ReadOuterXml();
                Content = Compressor.CompressString(def);

                //Assign description to import item, before it's self object
                //has been loaded
                string description = Navigator.GetAttribute("description", String.Empty);
                if (!String.IsNullOrEmpty(description))
                    ObjectDescription = description;
            }
            // Set even when navig is null, which subclasses pass when they build a navigator
            // themselves.
            ImportFileInfo = kminfo;
        }

        public OutputMessages InternalOutput
        {
            get
            {
                // Created on first read; assigning null makes the next read start a fresh, empty
                // collection.
                return m_OutputMessages ?? (m_OutputMessages = new OutputMessages());
            }
            set
            {
                m_OutputMessages = value;
            }
        }

        protected internal XPathNavigator Navigator
        {
            get
            {
                if (m_Navigator == null)
                {
                    StringReader sr = new StringReader(Compressor.DecompressString(Content));
                    XPathDocument doc = new XPathDocument(sr);
                    m_Navigator = doc.CreateNavigator();
                    // Moves from the document root onto the element itself, so attribute lookups
                    // such as description see its attributes.
                    m_Navigator.MoveToFirstChild();
                }
                return m_Navigator;
            }
            internal set
            {
                m_Navigator = value;
            }
        }

        protected byte[] Content
        {
            get;
            set;
        }

        internal KBModel Model
        {
            get
            {
                // Model, BaseModel and Import all throw until PrepareImport has stored them.
                if (m_Model == null)
                    throw new InvalidOperationException(Jalnora.Packages.KnowledgeManager.Resources.Messages.PrepareImportNotCalled);
                return m_Model;
            }
        }

        internal protected KBModel BaseModel
        {
            get
            {
                if (m_BaseModel == null)
                    throw new InvalidOperationException(Jalnora.Packages.KnowledgeManager.Resources.Messages.PrepareImportNotCalled);
                return m_BaseModel;
            }
        }

        /// <summary>
        /// Unlike the protected property, this returns the field directly, so a caller through
        /// IExportItem gets null before PrepareImport instead of an exception.
        /// </summary>
        KBModel IExportItem.BaseModel
        {
            get
            {
                return m_BaseModel;
            }
        }

        internal IKnowledgeManagerImport Import
        {
            get
            {
                if (m_Import == null)
                    throw new InvalidOperationException(Jalnora.Packages.KnowledgeManager.Resources.Messages.PrepareImportNotCalled);
                return m_Import;
            }
        }

        protected virtual string TypeName { get { return Jalnora.Packages.KnowledgeManager.Resources.Messages.Unknown; } }

        public virtual string GetFullName()
        {
            return string.Format("{0} '{1}'", TypeName, ObjectName);
        }

        public virtual bool MustImport()
        {
            // Both must hold: the ImportKBInformation option is true and the item's status is
            // Missing.
            return Import.Options.GetPropertyValue<bool>("ImportKBInformation")
                && Status == KBObjectStatus.Missing;
        }

        public void PrepareImport(KBModel importModel, KBModel baseModel, IKnowledgeManagerImport import)
        {
            // A null import model leaves all three fields untouched, so the item stays unprepared
            // and Model keeps throwing.
            if (importModel != null)
            {
                m_Model = importModel;
                m_BaseModel = baseModel;
                m_Import = import;
            }
        }

        public QualifiedName QualifiedName
        {
            get { return new QualifiedName(Type, ObjectName); }
        }

        public string ObjectName
        {
            get { return m_Name; }
        }

        public string DisplayName
        {
            get { return m_Name; }
        }

        public Guid Type
        {
            get { return m_Type; }
        }

        public Guid Guid
        {
            get;
            protected set;
        }

        public virtual string Checksum
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public virtual KBObject Object
        {
            get { return null; }
        }

        public Jalnora.Udm.Framework.EntityKey GetOrCreateKey()
        {
            // Returns the key of the import model, not one belonging to this entity.
            if (m_Model == null)
                throw new InvalidOperationException(Jalnora.Packages.KnowledgeManager.Resources.Messages.PrepareImportNotCalled);
            return m_Model.Key;
        }

        public Jalnora.Common.Mode ExportItemMode
        {
            get { return Jalnora.Common.Mode.Client; }
        }

        public KBObjectStatus Status
        {
            get
            {
                return m_KMWStatus;
            }
            set
            {
                m_KMWStatus = value;
            }
        }

        public IOutputMessages Output
        {
            get { return InternalOutput; }
        }

        /// <summary>
        /// Gets the file info of the km that contains this item. Never null
        /// since it's the processed file, not the original
        /// </summary>
        public KMFileInfo ImportFileInfo
        {
            get;
            private set;
        }

        public bool IsCloned
        {
            get { return false; }
        }

        public ExportItemOperation BaseOperation
        {
            get;
            set;
        }

        /// <summary>
        /// Description property of item. Not always assigned, only when the item was loaded.
        /// Useful when all objects were GC'd (after assigned to the ExportItemManager)
        /// </summary>
        public string ObjectDescription
        {
            get;
            private set;
        }

        public UpdateConflict GetUpdateConflict()
        {
            return UpdateConflict.None;
        }

        public bool IsComposedBy(Guid keyTypes, IEnumerable<int> keys)
        {
            return false;
        }

        public bool GetPropertyValue<T>(string propName, out T value)
        {
            value = default(T);
            return false;
        }

        public bool GetAttributeValue<T>(string attrName, out T value)
        {
            value = default(T);
            return false;
        }

        /// <summary>
        /// Only the navigator is released; Content survives, so a later Navigator read rebuilds the
        /// XPath document.
        /// </summary>
        public void Dispose()
        {
            Navigator = null;
        }
    }
}
