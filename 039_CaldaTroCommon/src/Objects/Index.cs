/*
 * Represents a physical index as a model object that stores only its type and source, serialized
 * as the two attributes of one Info XML element; its columns live in the IndexStructure part. The
 * owning table is found lazily from the model's compound keys and cached. Name checks apply a
 * pattern, then base-class model-wide uniqueness, then optionally a caller-supplied set of
 * normalized names, and can generate a free name by bumping a numeric suffix. Table index parts
 * register through NotifyDirty and are marked dirty on each property change, held only by weak
 * references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Schema;
using System.Xml;
using System.Text.RegularExpressions;
using System.IO;
using System.Runtime.InteropServices;

using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Helpers.Text;
using Jalnora.Common.Helpers.Meta;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers.Security;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Helpers.Entity;
using Jalnora.Common.Helpers.Error;
using Jalnora.Common.Helpers.Signature;
using Jalnora.Common.Util;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Value;
using Jalnora.Common.Objects;
using Jalnora.Common.Eventing;
using Jalnora.Common.Language.Definitions;

using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Metadata;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Collections;
using CaldaTro.Common.Resources;

using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Attributes;
using Jalnora.Udm.Framework.Models;
using Jalnora.Udm.Framework.References;
using Jalnora.Udm.Framework.Variables;
using Jalnora.Udm.Framework.Exceptions;
using Jalnora.Udm.Framework.ExternalMembers;
using Jalnora.Udm.Framework.Indexes;

using Jalnora.Architecture.Language.Helpers;
using Jalnora.Common.Properties.Attributes;

namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// A physical index referred by tables, physical model, etc
	/// </summary>
	[ObjectPropertyDefinition("IDX", DefinitionLoader = "CaldaTro.Resolvers.IDXDefinitionLoader, CaldaTro.Resolvers")]
	[Guid("9E750647-3679-0000-0100-2529DE263960")]
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "Index", "Index", "CaldaTro.Common.Resources.Images, Index", Namespace = "PhysicalModelIndices", Flags = ObjectTypeFlags.DeprecatedAssociatedIcon | ObjectTypeFlags.Composite | ObjectTypeFlags.ValidationRulePrevented, ModuleAssociation = ModuleAssociation.Other, SupportDefault = false)]
    [KBObjectComposition(true, typeof(IndexStructurePart))]
	public class Index : KBObject, IDescriptive
	{
		/// <summary>
		/// Accepts a leading letter or underscore followed by letters, digits or underscores:
		/// I_Cust1 passes, while 1Cust and I-Cust do not.
		/// </summary>
		static readonly Regex m_RegexValidateName = new Regex(@"^[_a-zA-Z][a-zA-Z0-9_]*$", RegexOptions.IgnoreCase);
		#region Fields

        /// <summary>
        /// These defaults hold for a new index and are overwritten when stored data is read through
        /// FromXml.
        /// </summary>
        IndexType m_IndexType = IndexType.Duplicate;
		Table m_Table;
        IndexSource m_Source = IndexSource.Automatic;
		/// <summary>
		/// Weak references let a table's index part be collected while this index still tracks it;
		/// collected entries are pruned when a property changes. Made before the base constructor runs, which
		/// already changes properties (the object's module).
		/// </summary>
		IList<Jalnora.Common.WeakReference<TableIndexesPart>> m_SetDirtyHandlers = new List<Jalnora.Common.WeakReference<TableIndexesPart>>();
		
		#endregion

		#region Constructors
		/// <summary>
		/// Initialize runs after the base constructor, so at that point the handler list is
		/// replaced by an empty one.
		/// </summary>
		public Index(KBModel model) : base(model, typeof(Index).GUID) {Initialize();}
		#endregion

		#region Build Helper API

		new public static Index Create(KBModel model)
		{
			return KBObject.Create<Index>(model);
		}

		new public static Index Get(KBModel model, int id)
		{
			return model.GetObjects<Index>().Get(id);
		}
		new public static Index Get(KBModel model, string name)
		{
			QualifiedName qName = new QualifiedName(ObjClass.Index, name);
			return model.GetObjects<Index>().Get(qName);
		}
		public static EntityKey GetKey(KBModel model, string name)
		{
			QualifiedName qName = new QualifiedName(ObjClass.Index, name);
			return model.GetObjects<Index>().GetKey(qName);
		}
		new public static Index Get(KBModel model, Guid guid)
		{
			return model.GetObjects<Index>().Get(guid);
		}
		new public static IEnumerable<Index> GetAll(KBModel model)
		{
			return model.GetObjects<Index>();
		}
		#endregion

		#region Properties

		[KmwElement(Type=KmwElementType.Definition, Name="Type")]
		public IndexType IndexType
		{
			get 
			{ 
				// Forces any pending deserialization so the stored value, not the default, is
				// returned.
				EnsureDeserialization();
				return m_IndexType; 
			}
			set
			{
				IndexType old = m_IndexType;
				m_IndexType = value;

				// Only a real change raises the event, which through the override below also marks
				// registered index parts dirty; assigning the same value does nothing more.
				if (old != value)
				{
					OnPropertyValueChanged(new PropertyValueChangedArgs(this, "IndexType", value, old));
				}
			}
		}

		/// <summary>
		/// Defines the source of the physical index.
		/// </summary>
		[KmwElement(Type = KmwElementType.Definition)]
		public IndexSource Source
		{
			get
			{
				EnsureDeserialization();
				return m_Source; 
			}
			set
			{
				IndexSource old = m_Source;
				m_Source = value;

				if (old != value)
				{
					OnPropertyValueChanged(new PropertyValueChangedArgs(this, "Source", value, old));
				}
			}
		}

		#endregion

		public IndexStructurePart IndexStructure
		{
			get { return Parts[PartType.IndexStructure] as IndexStructurePart; }
		}

		private void Initialize()
		{
			m_SetDirtyHandlers = new List<Jalnora.Common.WeakReference<TableIndexesPart>>();
		}

		/// <summary>
		/// Gets the table object associated with this index.
		/// </summary>
		public Table Table
		{
			get
			{
				if (m_Table == null)
				{
					// In this mode no lookup is done and nothing is cached, so every access
					// returns null.
					if (Mode == Jalnora.Common.Mode.DistributeDBTool)
						return null;

					// The table is the root of this index's compound key; when none is found
					// m_Table stays null and the lookup repeats on the next access.
					EntityKey tableKey = Model.Objects.GetRootCompoundKey(Key, ObjClass.Table);
					if (!EntityKey.IsNullOrEmpty(tableKey))
						m_Table = Table.Get(Model, tableKey.Id);
				}
				return m_Table;
			}
			internal set
			{
				m_Table = value;
			}
		}


		#region Load implementation

		#region Serialization with Common Format Handler
        protected override byte [] SerializeData()
        {
            // The XmlTextWriter is disposed before the StringWriter is read so its buffered output
            // is flushed; the text is then encoded as UTF-8 bytes.
            using (StringWriter sw = new StringWriter())
            {
                using (XmlTextWriter writer = new XmlTextWriter(sw))
                {
                    XmlWriterHelper xmlWriter = new XmlWriterHelper(writer);
                    ToXml(xmlWriter);
                }

                string xmlData = sw.ToString();
                return Encoding.UTF8.GetBytes(xmlData);
            }
        }

        #region Serialization

        
        internal void ToXml(XmlWriterHelper writer)
        {
			// Produces one Info element with Type and Source attributes; FromXml reads back
			// exactly these two attribute names.
			writer.BeginNode("Info");
			writer.WriteAttribute("Type", IndexType);
			writer.WriteAttribute("Source", Source);
			writer.EndNode();
		}
	
        protected override void DeserializeData(Byte[] data)
		{
			XmlDocument document = Jalnora.Common.Helpers.Convert.ToXmlDocument(data, this);
			// When conversion gives no document the current field values are kept; otherwise the
			// root Info element is read.
			if (document != null)
			{
				XmlNode node = document.SelectSingleNode(@"/Info");
                FromXml(node);
			}
		}
		
		internal void FromXml(XmlNode infoNode)
		{
			XmlDocumentHelper helper = new XmlDocumentHelper(infoNode);
			string val;
			helper.ReadAttribute("Type", out val);
			// Enum.Parse ignores case and accepts numeric text too, but throws when an attribute
			// is missing or holds an unknown name. Assigning through the properties raises change
			// events for values that differ from the current ones.
			IndexType = (IndexType)Enum.Parse(typeof(IndexType), val, true);
			helper.ReadAttribute("Source", out val);
			Source = (IndexSource)Enum.Parse(typeof(IndexSource), val, true);
        }
        #endregion
        #endregion
        #endregion

        #region Name Check
        protected override Regex RegexValidateName
		{
			get { return m_RegexValidateName; }
        }

		private bool ValidateUniqueIndexName(string name, HashSet<string> currentNormIndexNames, int significantLength)
        {
            // The set is expected to hold names already reduced by GetSignificantName to the same
            // length, so both sides compare in the same form.
            string normName = GetSignificantName(significantLength, name);
            return !currentNormIndexNames.Contains(normName);
        }

		private bool ValidateUniqueName(string idxName, HashSet<string> currentNormIndexNames)
        {
			Entity conflictingEntity;
			// The model-wide check comes first; the set only adds names not yet stored in the
			// model.
			if (!base.ValidateUniqueName(idxName, out conflictingEntity))
				return false;

            if (currentNormIndexNames == null)
                return true;

            return ValidateUniqueIndexName(idxName, currentNormIndexNames, SignificantNameLength);
        }

		/// <summary>
		/// Static, so setting it affects uniqueness checks for every index in the process.
		/// </summary>
		internal static bool IgnoreDuplicateNamesInSameTable { get; set; }

		protected override bool ValidateUniqueName(string name, string nmspc, int significantLength, out Entity conflictingEntity)
		{
			conflictingEntity=null;
			// An index with no table accepts any name.
			if (Table == null)
				return true;
			
            if (base.ValidateUniqueName(name, nmspc, significantLength, out conflictingEntity))
                return true;

			// A clash is tolerated when the other entity is not an index, has no table, or, with
			// the flag set, both tables have the same primary key list.
			Index other = Model.Objects.Get(conflictingEntity.Key) as Index;
			if (other == null || other.Table == null)
			    return true;

            if (IgnoreDuplicateNamesInSameTable && ListUtils.SameList(Table.TableStructure.PrimaryKey, other.Table.TableStructure.PrimaryKey))
                return true;

			return false;
		}


        public override int SignificantNameLength
        {
            get
            {
                return Model.GetPropertyValue<int>("TBLNAME_LEN");
            }
        }


        /// <summary>
        /// Ensures that an index has a valid unique name
        /// </summary>
        /// <param name="idxName">Index name to validate, if not valid probably a different one will be returned</param>
        /// <param name="currentNormIndexNames">Index names in the collection where this index is going to be inserted.
        /// This list is usefull because may be the "real" list has not been updated yet.
        /// If this parameter is null will use the Model.Index collection properties (Names and Key)</param>
        /// <returns>A valid index name</returns>
        protected string GetIndexName(string idxName, HashSet<string> currentNormIndexNames)
        {
            // A name that already passes is returned unchanged.
            if (ValidateUniqueName(idxName, currentNormIndexNames))
                return idxName;

            int sigLength = SignificantNameLength;
            idxName = Entity.GetSignificantName(sigLength, idxName);
            int nameNormLength = idxName.Length;
            int i = nameNormLength - 1;
            // The suffix window is the last four characters: i walks back from the end while it
            // stays above length minus 5 and sees digits.
            int idxNameMinLength = i - 4;
            int iNumber = 0;
            int ipow = 1;

            // Parse numeric suffix.
            while (i >= 0 && i > idxNameMinLength && Char.IsDigit(idxName, i))
            {
                iNumber += ((int)idxName[i] - 48) * ipow;
                --i;
                ipow *= 10;
            }
            // Drops the k digits parsed, since 4 - (i - idxNameMinLength) equals k, so ICUST3
            // keeps the base ICUST and the first try is ICUST4. A zero suffix such as ICUST0 stays
            // in the base and the first try becomes ICUST01.
            if (iNumber > 0)
                nameNormLength -= 4 - (i - idxNameMinLength);

            for (; ; )
            {
                ++iNumber;
                string numNumber = iNumber.ToString();
                int lengthNumber = numNumber.Length;
                // Cuts the base so base plus number fits the significant length: with length 8 and
                // base IORDERLN the first try is IORDERL1, and at 10 it becomes IORDER10. The set
                // is only read here, never updated.
                idxName = idxName.Substring(0, Math.Min(sigLength - lengthNumber, nameNormLength)) + numNumber;
                if (ValidateUniqueName(idxName, currentNormIndexNames))
                    return idxName;
                // Once the attempt with number 30000 fails, a fixed fallback name is returned
                // without any uniqueness check.
                if (iNumber >= 30000)
                    return "I__err";
            }
        }

        /// <summary>
        /// Creates a name for this index and ensures that the name is unique.
        /// </summary>
        public void CreateIndexName()
        {
            string idxName = "I";
            if (Table == null)
                idxName += Id.ToString();
            else
                idxName += Table.Name;

            Name = GetIndexName(idxName, null);
        }
        #endregion Name Check

        /// <summary>
        /// Assigns an unique name to this index.
        /// If is the same table will give a unique name with the same radix, else will create a new index name.
        /// </summary>
        /// <param name="currentNormIndexNames">Index names in the same table of this index.
        /// This list is usefull because may be the "real" list has not been updated yet.
        /// If this parameter is null will use the Model.Index collection properties (Names and Key)</param>
        public void MakeNameUnique(HashSet<string> currentNormIndexNames)
        {
            // Keeps the current name if it is already unique; otherwise GetIndexName appends or
            // bumps a numeric suffix.
            Name = GetIndexName(Name, currentNormIndexNames);
        }

        #region IDescriptive Members

		string IDescriptive.Type { get { return Messages.IndexDescriptiveType; } }
		string IDescriptive.Description { get { return this.Name; } }
		
		#endregion

        internal void NotifyDirty(TableIndexesPart tableIndexes)
        {
            // The same lock guards the list in OnPropertyValueChanged. Registrations are not
            // de-duplicated, so a part added twice is set dirty twice.
            lock (m_SetDirtyHandlers)
            {
                m_SetDirtyHandlers.Add(new Jalnora.Common.WeakReference<TableIndexesPart>(tableIndexes));
            }
		}

        protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
        {
            lock (m_SetDirtyHandlers)
            {
                // Dead references are collected first and removed afterwards in reverse so earlier
                // positions stay valid: with dead entries at 1 and 3, entry 3 goes before 1.
                List<int> elementsToDelete = new List<int>();
                TableIndexesPart target;
                for (int i = 0; i < m_SetDirtyHandlers.Count; i++)
                {
                    target = m_SetDirtyHandlers[i].Target;
                    if (target == null)
                        elementsToDelete.Add(i);
                    else
                    {
                        target.Dirty = true;
                    }
                }

                for (int i = elementsToDelete.Count - 1; i >= 0; i--)
                    m_SetDirtyHandlers.RemoveAt(elementsToDelete[i]);
            }

			// The base handler runs after the lock is released.
			base.OnPropertyValueChanged(args);
        }
	}
}
