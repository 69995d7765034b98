/*
 * Holds a transaction's structure as a tree of levels and attributes under one root
 * TransactionLevel. Over that tree it provides lookups, validation, serialization, search text and
 * reference data. The root is created at construction and takes the owning object's name and
 * description. Most queries walk the tree through GetAllItems on the root, so they see the tree as
 * it is at call time. Level ids are renumbered from 1 in traversal order before serializing and
 * before building text, so stored ids always follow the current tree order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Location;
using Jalnora.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Types;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using System.Text;
using CaldaTro.Common.Parts.Structure;
using System.Text.RegularExpressions;

namespace CaldaTro.Common.Parts
{
	[KBObjectPartDescriptor("Structure", @"CaldaTro.Common.Resources.Images, StructurePart")]
	[System.Runtime.InteropServices.GuidAttribute("264BE5FB-1B28-4b25-A598-6CA900DD059F")]
	public class StructurePart : KBObjectPart, IIndexable, IStructuredTypeInfoContainer, IStructureItemProvider
	{
		#region StructurePart initializations

		private void Initialize()
		{
			// The finally block releases the lock even if building the root throws.
			this.PreserveDefault.Lock();
			try
			{
				m_Root = new TransactionLevel(this);
				m_Root.Name = KBObject.Name;
				m_Root.Description = KBObject.Description;
			}
			finally
			{
				this.PreserveDefault.Unlock();
			}
		}

		#endregion

		public TransactionAttribute GetAttribute(CaldaTro.Common.Objects.Attribute att)
		{
			if (att == null)
			{
				// Checked explicitly so a null argument gives ArgumentNullException rather than
				// failing on att.Id.
				throw new ArgumentNullException("att");
			}
			return GetAttribute(att.Id);
		}

		public TransactionAttribute GetAttribute(int id)
		{
			return m_Root.GetAttribute(id);
		}

		public TransactionAttribute GetAttribute(string name)
		{
			return m_Root.GetAttribute(name);
		}

		protected override byte[] SerializeData()
		{
			// Renumbering first makes the written ids consecutive in traversal order.
			AutonumberLevels();
			byte[] result;
			StructureConverter.ToByteArray(this, out result);
			return result;
		}

		protected override void DeserializeData(byte[] data)
		{
			StructureConverter.FromByteArray(this, data);
		}

		private TransactionLevel m_Root;
		[Jalnora.Common.Helpers.Kmw.KmwElement(Name = "Level")]
		public TransactionLevel Root
		{
			get
			{
				return m_Root;
			}
			set
			{
				TransactionLevel oldValue = m_Root;
				m_Root = value;
				// The change event fires only when a different instance is assigned; assigning the
				// same root raises nothing.
				if (oldValue != value)
				{
					this.OnPropertyValueChanged(new Jalnora.Common.Properties.PropertyValueChangedArgs(this, "Root", value, oldValue));
				}
			}
		}

		/// <summary>
		/// Gets the Transaction.
		/// </summary>
		/// <value>The KBObject.</value>
		public CaldaTro.Common.Objects.Transaction Transaction
		{
			get
			{
				return KBObject as CaldaTro.Common.Objects.Transaction;
			}
		}

		public override string ToString()
		{
			AutonumberLevels();
			return Root.ToString();
		}

		private void AutonumberLevels()
		{
			// Example: a root with two child levels yields ids 1, 2 and 3, in the order GetLevels
			// returns them.
			int id = 1;
			foreach (TransactionLevel level in GetLevels())
				level.Id = id++;
		}

		/// <summary>
		/// Gets regular expression to validate level name.
		/// </summary>
		internal Regex LevelNameRegularExpression
		{
			get
			{
				return RegexValidateName;
			}
		}

		/// <summary>
		/// Gets regular expression to validate level type.
		/// </summary>
		internal Regex LevelTypeRegularExpression
		{
			// Level names and level types are checked with the same expression.
			get
			{
				return RegexValidateName;
			}
		}

		#region ValidateData

		public override bool ValidateData(OutputMessages output)
		{
			// Uses &= instead of returning early, so every level and attribute adds its messages
			// to output.
			bool valid = true;

			foreach (TransactionLevel level in GetLevels())
				valid &= level.ValidateData(output);
			foreach (TransactionAttribute att in GetAttributes())
				valid &= att.ValidateData(output);
			// The comparer is case-insensitive, so "Customer" and "customer" count as duplicates.
			// Every occurrence after the first adds an error.
			Dictionary<string, IStructureItem> repeated = new Dictionary<string, IStructureItem>(StringComparer.InvariantCultureIgnoreCase);

			repeated.Clear();
			foreach (TransactionAttribute att in GetAttributes())
			{
				if (repeated.ContainsKey(att.Name))
				{
					output.Add(new OutputError(Messages.FormatTrnStructureDuplicateAttribute(att.Name)
									, new StructurePosition(att)
											));
					valid = false;
				}
				else
					repeated.Add(att.Name, att);
			}
			// Cleared so that a level type equal to an attribute name is not reported as a
			// duplicate.
			repeated.Clear();

			foreach (TransactionLevel level in GetLevels())
			{
				if (repeated.ContainsKey(level.Type))
				{
					output.Add(new OutputError(Messages.FormatTrnStructureDuplicateLevelDatatype(level.Type)
									, new StructurePosition(level)
											));
					valid = false;
				}
				else
					repeated.Add(level.Type, level);
			}

			return valid;
		}

		#endregion

		internal void AfterNormalization()
		{
			Root.AfterNormalization();
		}

		internal void AfterSaveTableData()
		{
			Root.AfterSaveTableData();
		}

		protected internal override void AfterSaveKBObject()
		{
			AfterNormalization();
		}

		/// <summary>
		/// Notifies that level was changed
		/// </summary>
		/// <param name="level">Changed level</param>
		internal void OnLevelChanged(TransactionLevel level)
		{
			// Any change to a level is recorded as an Added modification for that level.
			SetModeModified(Entity.Modification.Added, level);
		}

		public IEnumerable<TransactionLevel> GetLevels()
		{
			return Root.GetAllItems<TransactionLevel>();
		}

		public IEnumerable<TransactionAttribute> GetAttributes()
		{
			return Root.GetAllItems<TransactionAttribute>();
		}

		public TransactionLevel GetLevelOfTable(Table tbl)
		{
			// tbl must not be null; only its Id is used.
			return GetLevelOfTable(tbl.Id);
		}

		public TransactionLevel GetLevelOfTable(int tableId)
		{
			// Returns null when no level has this table; if several do, the first in traversal
			// order wins.
			return GetLevels().
				FirstOrDefault(
					trnLevel => trnLevel.AssociatedTable != null && trnLevel.AssociatedTable.Id == tableId);
		}

		public override IEnumerable<EntityReference> GetPartReferences()
		{
			// Produces one StrictComposition reference from this part to the underlying attribute
			// of each transaction attribute.
			return from trnAtt in GetAttributes()
				   select
					   new EntityReference(KBObject.Model, this.Key, trnAtt.Attribute.Key, 1,
										   ReferenceType.StrictComposition);
		}
		#region IIndexable

		public IndexableContent Content
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				// Depth-first, each attribute contributes "name, description ", and a level's own
				// attributes come before its child levels.
				GetStructureText(sb, Root);
				return new IndexableContent(sb.ToString(), ContentType.PlainText);
			}
		}

		public Jalnora.Architecture.Common.Services.IContentAnalyzer Analyzer
		{
			get
			{
				return null;
			}
		}


		private static void GetStructureText(StringBuilder sb, TransactionLevel level)
		{
			foreach (TransactionAttribute trnAtt in level.Attributes)
			{
				sb.Append(string.Format("{0}, {1} ", trnAtt.Attribute.Name, trnAtt.Attribute.Description));
			}

			foreach (TransactionLevel trnLevel in level.Levels)
				GetStructureText(sb, trnLevel);
		}

		#endregion

		#region IStructuredTypeInfoContainer Members

		IEnumerable<StructuredTypeInfo> IStructuredTypeInfoContainer.GetStructuredTypes()
		{
			return Types.StructureInfoProvider.GetActualTransactionStructuredTypes(this);
		}

		IEnumerable<EntityKey> IStructuredTypeInfoContainer.GetStructuredTypesDependencies()
		{
			// Because of yield, this cast runs only when the result is enumerated, and it throws
			// if the owner is not a Transaction. Non-business-component transactions yield
			// nothing.
			Transaction thisTrn = (Transaction)this.KBObject;
			if (thisTrn.IsBusinessComponent)
			{
				foreach (TransactionAttribute trnAtt in GetAttributes())
				{
					yield return trnAtt.Attribute.Key;
				}
			}
		}

		#endregion

		#region IStructureItemProvider Members

		public IStructureItem GetItemByGuid(Guid id)
		{
			// Levels are searched before attributes; null is returned if neither matches.
			IStructureItem res = GetLevels().FirstOrDefault(trnLvl => trnLvl.Guid == id);
			if (res == null)
				res = GetAttributes().FirstOrDefault(trnAtt => trnAtt.Guid == id);
			return res;
		}

		#endregion

		public StructurePart(KBObject kbObject)
			: this(typeof(StructurePart).GUID, kbObject)
		{
		}

		protected StructurePart(Guid partGuid, KBObject kbObject)
			: base(partGuid, kbObject)
		{
			Initialize();
		}
	}
}
