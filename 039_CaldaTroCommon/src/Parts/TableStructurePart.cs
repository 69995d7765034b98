/*
 * Keeps a table object's attribute list as a part, where each entry is a TableAttribute with key,
 * redundancy and nullability flags. Any change to the collection marks the part modified and drops
 * the lazily built foreign-key and redundant lists, which are rebuilt on their next read.
 * Serialization writes an XML Attributes document with one Attribute element per entry, encoded as
 * UTF-8. Deserialization clears the list and rebuilds it from that document. Validation checks
 * each attribute and then, outside Standard mode, checks redundant entries against the list the
 * table service allows.
 */
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Xml;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Parts
{
	[KBObjectPartDescriptor("TableStructure", "CaldaTro.Common.Resources.Images, TableStructurePart", Description = "Structure" ,SupportDefault = false, HasIdentifiableInfo=true)]
    [Guid("00000000-0000-0000-0002-000000000004")]
	public class TableStructurePart : KBObjectPart
	{
		#region Private Members

		/// <summary>
		/// Lazy caches: null means stale, and the ForeignKeyAttributes and RedundantAttributes
		/// getters rebuild them from the current state.
		/// </summary>
		private BaseCollection<TableAttribute> m_ForeignKeyAttributes;
		private BaseCollection<TableAttribute> m_RedundantAttributes;

		#endregion

		#region Constructors

		public TableStructurePart(KBObject kbObject)
			: this(typeof(TableStructurePart).GUID, kbObject)
		{
		}

		protected TableStructurePart(Guid partGuid, KBObject kbObject)
			: base(partGuid, kbObject)
		{
			// Initialize sets the field directly instead of going through the setter, so
			// construction raises no PropertyValueChanged, but the DataChanged hook is in place
			// from the start.
			Initialize();
		}

		private void Initialize()
		{
			m_Attributes = new BaseCollection<TableAttribute>();
			m_Attributes.DataChanged += new EventHandler(Attributes_DataChanged);
		}

		#endregion

		#region Public accessors

		public CaldaTro.Common.Objects.Table Table
		{
			get { return KBObject as CaldaTro.Common.Objects.Table; }
		}

		private BaseCollection<TableAttribute> m_Attributes;
		[KmwElement(Name = "Key", CustomSerializerType = typeof(TableStructureKmwSerializer))]
		public BaseCollection<TableAttribute> Attributes
		{
			get { return this.m_Attributes; }
			// Only the current collection stays subscribed, so changes to a replaced collection no
			// longer mark this part modified; the caches are cleared because they were built from
			// the old collection.
			set
			{
				BaseCollection<TableAttribute> oldValue = this.m_Attributes;
				this.m_Attributes = value;
				if (oldValue != value)
				{
					if (oldValue != null)
						oldValue.DataChanged -= new EventHandler(Attributes_DataChanged);
					if (value != null)
						value.DataChanged += new EventHandler(Attributes_DataChanged);
					m_ForeignKeyAttributes = null;
					m_RedundantAttributes = null;
					this.OnPropertyValueChanged(new PropertyValueChangedArgs(this, "Attributes", value, oldValue, null));
				}
			}
		}

		/// <summary>
		/// Builds a new filtered collection on each call, holding the IsKey entries in Attributes
		/// order.
		/// </summary>
		public IBaseCollection<TableAttribute> PrimaryKey
		{
			get
			{
				IBaseCollection<TableAttribute> primaryKeyAttributes = Attributes.FindAll(delegate(TableAttribute att)
						{ return att.IsKey; });
				return primaryKeyAttributes;
			}
		}

		/// <summary>
		/// The first associated transaction whose level for this table names a description
		/// attribute present in this structure wins. Otherwise the getter falls back to the last
		/// key attribute, so it needs a non-empty key whenever no transaction supplies one.
		/// </summary>
		public TableAttribute DescriptionAttribute
		{
			get
			{
				foreach (Transaction trn in Table.AssociatedTransactions)
				{
					TransactionLevel trnLevel = trn.Structure.GetLevelOfTable(this.Table);
					if (trnLevel != null && trnLevel.DescriptionAttribute != null)
					{
						TableAttribute tableAtt = this.GetAttribute(trnLevel.DescriptionAttribute);
						if (tableAtt != null)
							return tableAtt;
					}
				}
				return PrimaryKey[PrimaryKey.Count - 1];
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Absent with redundant true: the entry is added as externally redundant. Present but not
		/// redundant, with true: it is flagged as redundant and owned by the table
		/// (IsExternalRedundant false). Redundant and owned, with false: only the flag is cleared.
		/// Externally redundant with false: the entry is removed, because it existed only for the
		/// redundancy. Every other combination changes nothing.
		/// </summary>
		public void SetRedundancy(CaldaTro.Common.Objects.Attribute att, bool redundant)
		{
			TableAttribute tblAtt = GetAttribute(att);
			if (tblAtt == null)
			{
				if (redundant)
				{
					tblAtt = new TableAttribute(this, att);
					tblAtt.IsRedundant = true;
					tblAtt.IsExternalRedundant = true;
					this.Attributes.Add(tblAtt);
				}
			}
			else //tblAtt != null
			{
				if (!tblAtt.IsRedundant && redundant)
				{
					tblAtt.IsRedundant = true;
					tblAtt.IsExternalRedundant = false;
				}
				else if (tblAtt.IsRedundant && !redundant && !tblAtt.IsExternalRedundant)
				{
					tblAtt.IsRedundant = false;
				}
				else if (tblAtt.IsRedundant && !redundant && tblAtt.IsExternalRedundant)
				{
					this.Attributes.Remove(tblAtt);
				}
			}
		}
		#endregion

		#region Serialization

        /// <summary>
        /// If the bytes do not convert to a document, the current list is left untouched. Otherwise
        /// the list is cleared first, so loading replaces the entries instead of appending to them.
        /// </summary>
        protected override void DeserializeData(byte[] data)
        {   
            XmlDocument document = Jalnora.Common.Helpers.Convert.ToXmlDocument(data, this);
            if (document != null)
            {
                this.m_Attributes.Clear();
                XmlNodeList tableAttributeNodes = document.SelectNodes("/Attributes/Attribute");
                foreach (XmlNode rawTableAttributeNode in tableAttributeNodes)
                {
                    DeserializeTableAttribute(rawTableAttributeNode);
                }
            }
        }

        /// <summary>
        /// Id is required and a missing Id throws, naming the table. The boolean flags are
        /// optional, so a flag absent from the XML keeps the TableAttribute default. IsNullable is
        /// parsed from its string form through the converter.
        /// </summary>
        private void DeserializeTableAttribute(XmlNode tbaRawNode)
        {
            int id;
            XmlDocumentHelper helper = new XmlDocumentHelper(tbaRawNode);
            if (!helper.ReadAttribute("Id", out id))
                throw (new GxException(Messages.FormatAttributeInStructureMissing(Table.Name)));

            TableAttribute tblAtt = new TableAttribute(this, id);
            bool isBoolAttribute = false;
            if (helper.ReadAttribute("IsKey", ref isBoolAttribute))
                tblAtt.IsKey = isBoolAttribute;
             if (helper.ReadAttribute("IsRedundant", ref isBoolAttribute))
                tblAtt.IsRedundant = isBoolAttribute;
             if (helper.ReadAttribute("IsExternalRedundant", ref isBoolAttribute))
                tblAtt.IsExternalRedundant = isBoolAttribute;
             string nullable;
             if (helper.ReadAttribute("IsNullable", out nullable))
                 tblAtt.IsNullable = TableAttribute.IsNullableValueConverter.Parse<StringStorage>(this.Model, nullable);

            m_Attributes.Add(tblAtt);
           
        }
 
        /// <summary>
        /// The bytes are taken only after the inner using block disposes the XmlTextWriter, which
        /// flushes it, so the StringWriter then holds the complete document.
        /// </summary>
        protected override byte[] SerializeData()
        {
             byte[] data;
             using (StringWriter memStream = new StringWriter())
             {
                 using (XmlTextWriter writer = new XmlTextWriter(memStream))
                 {
                     // write the header
                     XmlWriterHelper helper = new XmlWriterHelper(writer);
                     helper.BeginNode("Attributes");
                     
                     foreach (TableAttribute tblAtt in m_Attributes)
                     { 
                         TableStructurePart.SerializeTableAttribute(helper, tblAtt);
                     }
                     helper.EndNode(); // </Attributes>
    
                 } // memStream writer
                 data = Encoding.UTF8.GetBytes(memStream.ToString());
             }
             return data;
         }

        /// <summary>
        /// False flags are omitted, which the reader treats as not set, while IsNullable is always
        /// written as its string.
        /// </summary>
        private static void SerializeTableAttribute(XmlWriterHelper writer, TableAttribute tblAtt)
        {
            writer.BeginNode("Attribute");
            writer.WriteAttribute("Id", tblAtt.Id);
            if (tblAtt.IsKey)
                writer.WriteAttribute("IsKey", tblAtt.IsKey);
             if (tblAtt.IsRedundant)
                writer.WriteAttribute("IsRedundant", tblAtt.IsRedundant);
             if (tblAtt.IsExternalRedundant)
                writer.WriteAttribute("IsExternalRedundant", tblAtt.IsExternalRedundant);
            writer.WriteAttribute("IsNullable", tblAtt.IsNullable.ToString());
            writer.EndNode(); //</Attribute>
        }

		#endregion
        /// <summary>
        /// The &amp;= operator does not short-circuit, so every attribute is validated and all of
        /// their messages are collected even after one fails.
        /// </summary>
        public override bool ValidateData(OutputMessages output)
        {
            bool isValid = true;
            foreach (TableAttribute att in this.Attributes)
            {
                isValid &= att.ValidateData(output);
            }

            // The redundancy check runs only when every attribute is valid and the table is not in
            // Standard mode. The allowed list is fetched once and compared by attribute key.
            if (isValid && this.Table.Mode != Jalnora.Common.Mode.Standard)
            {
                if (this.RedundantAttributes.Count > 0)
                {
                    IList<EntityKey> possibleRedudantAttributes = CalroRaServices.Tables.GetPossibleRedundantAttributes(this.Table);
                    foreach (TableAttribute att in this.RedundantAttributes)
                    {
                        if (!possibleRedudantAttributes.Contains(att.Attribute.Key))
                        {
                            output.Add(new OutputError(Messages.FormatTableAttributeCannotBeRedundant(this.Table.Name,  att.Name)));
                            isValid = false;
                        }
                    }
                }
            }

            return isValid;
        }
		#region KBObjectPart Implementation
		/// <summary>
		/// Yields one Reference of weight 1 per entry, with a key built from its Id. Select is
		/// lazy, so the list is read when the result is enumerated.
		/// </summary>
		public override IEnumerable<EntityReference> GetPartReferences()
		{
            return this.Attributes.Select( tblAtt => new EntityReference(Model, Key, EntityKey.CreateKey<CaldaTro.Common.Objects.Attribute>( tblAtt.Id), 1, ReferenceType.Reference));
		}
		#endregion

		#region Non properties get accessors

		/// <summary>
		/// Takes the Base side of each attribute pair in every superordinated relation, keeping
		/// only those present in this structure and without duplicates. The cache resets only when
		/// the attribute collection changes or is replaced.
		/// </summary>
		public IBaseCollection<TableAttribute> ForeignKeyAttributes
		{
			get
			{
				if (this.m_ForeignKeyAttributes == null)
				{
					this.m_ForeignKeyAttributes = new BaseCollection<TableAttribute>();
					foreach (TableRelation superordinatedRelation in this.Table.SuperordinatedTables)
					{
						foreach (AttributeRelation attRelation in superordinatedRelation.Attributes)
						{
							TableAttribute tableAtt = this.GetAttribute(attRelation.Base);
							if (tableAtt != null && !this.m_ForeignKeyAttributes.Contains(tableAtt))
								this.m_ForeignKeyAttributes.Add(tableAtt);
						}
					}
				}
				return m_ForeignKeyAttributes.AsReadOnly();
			}
		}

		/// <summary>
		/// Collects the IsRedundant entries in Attributes order and returns them as a read-only
		/// view of the cache.
		/// </summary>
		public IBaseCollection<TableAttribute> RedundantAttributes
		{
			get
			{
				if (m_RedundantAttributes == null)
				{
					m_RedundantAttributes = new BaseCollection<TableAttribute>();
					foreach (TableAttribute att in this.Attributes )
					{
						if (att.IsRedundant)
							m_RedundantAttributes.Add(att);
					}
				}
				return m_RedundantAttributes.AsReadOnly();
			}
		}

		/// <summary>
		/// Any data change in the attribute collection marks the main part modified and invalidates
		/// both caches.
		/// </summary>
		private void Attributes_DataChanged(object sender, EventArgs args)
		{
			SetModeModified(Entity.Modification.MainPartModified, null);
			m_ForeignKeyAttributes = null;
			m_RedundantAttributes = null;
		}

		#endregion

		/// <summary>
		/// Keys of any type other than Attribute return null. Otherwise a linear scan returns the
		/// first entry with a matching Id, or null.
		/// </summary>
		public TableAttribute GetAttribute(EntityKey attKey)
		{
			if (attKey.Type != ObjClass.Attribute)
				return null;
			return Attributes.Find(delegate(TableAttribute tblAtt) { return tblAtt.Id == attKey.Id; });
		}
		/// <summary>
		/// Reads attribute.Key directly, so attribute must be non-null.
		/// </summary>
		public TableAttribute GetAttribute(CaldaTro.Common.Objects.Attribute attribute)
		{
			return this.GetAttribute(attribute.Key);
		}
	}
}
