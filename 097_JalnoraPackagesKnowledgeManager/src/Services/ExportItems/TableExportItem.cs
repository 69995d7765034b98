/*
 * Represents a table in an import: it finds the matching table in a model from the key items of
 * the XML TableStructure part, matching each one by attribute guid and then by name. That parsed
 * key is cached until Restore clears it. When the XML carries redundancy data, the redundant
 * attributes are kept and later applied to a transaction level through CopyExtraDataTo. Index
 * renames are detected by reading the XML into a new table and comparing its indexes with the
 * current ones. HasInternalRenames must run before PerformRenames because it fills the rename map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using static Jalnora.Architecture.Common.Services.ImportOptions;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;
using Jalnora.Packages.KnowledgeManager.Helpers;
using Attribute = CaldaTro.Common.Objects.Attribute;
using Jalnora.Packages.KnowledgeManager.Resources;
using CaldaTro.Common.Enums;
using Jalnora.Common.Helpers.Guids;
using CaldaTro.Common.Objects.Dataprovider;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
	internal class TableExportItem : ExportItem
	{
		/// <summary>
		/// Filled only by ReadData when the XML has the RedundancyFromPreviousVersion marker;
		/// duplicate keys are skipped.
		/// </summary>
		List<EntityKey> m_RedundantAttributes = new List<EntityKey>();
		/// <summary>
		/// Null means the key has not been parsed or parsing failed, so the next lookup parses it
		/// again.
		/// </summary>
		List<AttRef> m_TableKey;
		/// <summary>
		/// Written by HasInternalRenames and read by PerformRenames.
		/// </summary>
		Dictionary<Guid, KeyValuePair<string, string>> m_IndexesToRename;
		/// <summary>
		/// While false, CopyExtraDataTo changes nothing and returns false.
		/// </summary>
		bool m_ReadRedundantAttributes;

		/// <summary>
		/// Guid is optional; when it is missing or does not resolve, the name is used for the
		/// lookup.
		/// </summary>
		private class AttRef
		{
			public Guid? Guid { get; set; }
			public string Name { get; set; }
		}

		public TableExportItem(string readerData, KMFileInfo kminfo)
			: base(readerData, ObjClass.Table, kminfo)
		{
		}

		TableExportItem(ExportItem cloneFrom)
			: base(cloneFrom)
		{
			// The clone gets its own empty list instead of sharing the source's list.
			m_RedundantAttributes = new List<EntityKey>();
		}

		public override KBObject Object
		{
			get
			{
				if (InternalObject == null)
				{
					//Try to load the Table
					if (base.Key != null)
					{
						// A table already in the model under this key is returned directly,
						// without reading the XML or checking names.
						KBObject match = this.Model.Objects.Get(base.Key) as KBObject;
						if (match != null)
						{
							return match;
						}
					}
					// The release decision is taken before Read so that a navigator opened only
					// for this lookup is dropped afterwards.
					bool releaseNavigator = this.ShouldReleaseNavigator();
					XPathNavigator navigator = this.Navigator;
					this.Read();
					CaldaTro.Common.Objects.Table table = this.GetAssociatedTable(this.BaseModel, true);
					if (table != null)
					{
						// A base table whose name starts with an underscore makes the item import
						// as a new object.
						if (table.QualifiedName.ObjectName.StartsWith("_"))
						{
							//If name is _TrnName force export as new
							this.BehavesAsNew = true;
						}
						else if (!StringComparer.InvariantCultureIgnoreCase.Equals(table.QualifiedName.ObjectName, this.QualifiedName.ObjectName))
						{
							// The same key under a different name, compared case-insensitively,
							// only produces a warning, and the import continues.
							this.InternalOutput.Add(new OutputError(CaldaTro.Common.Resources.Messages.FormatImportOverwriteObjectSameGuid(this.QualifiedName.ObjectName, table.QualifiedName.ObjectName))
							{
								Level = MessageLevel.Warning
							});
						}
					}

					if (navigator != null)
					{
						if (releaseNavigator)
							this.Navigator = null;
					}
				}
				return InternalObject;
			}
		}

		public CaldaTro.Common.Objects.Table AssociatedTable
		{
			get
			{
				return GetAssociatedTable(true);
			}
		}

		/// <summary>
		/// A non-cloned item only looks the table up in BaseModel. A cloned item builds a new table
		/// in Model and stores it as the internal object.
		/// </summary>
		CaldaTro.Common.Objects.Table GetAssociatedTable(bool releaseIfNeeded)
		{
			if (!IsCloned)
			{
				return GetAssociatedTable(BaseModel, releaseIfNeeded);
			}
			else
			{
				CaldaTro.Common.Objects.Table table = GetAssociatedTable(Model, releaseIfNeeded);
				this.InternalObject = table;
				return table;
			}
		}

		CaldaTro.Common.Objects.Table GetAssociatedTable(KBModel model, bool releaseIfNeeded)
		{
			if (m_TableKey == null)
			{
				this.m_TableKey = null;
				bool releaseNavigator = releaseIfNeeded && ShouldReleaseNavigator();
				try
				{
					// Only the first Part whose type attribute matches TableStructure, ignoring
					// case, is used. Each Key/Item becomes an AttRef with an optional guid
					// attribute and its text as the name.
					XPathNodeIterator partIt = Navigator.Select("./Part");
					while (partIt.MoveNext())
					{
						XPathNavigator partTypeAtt = partIt.Current.SelectSingleNode("@type");
						if (partTypeAtt != null)
						{
							if (string.Equals(partTypeAtt.Value, PartType.TableStructure.ToString(), StringComparison.OrdinalIgnoreCase))
							{
								this.m_TableKey = new List<AttRef>();
								XPathNodeIterator keyItemIt = partIt.Current.Select("Key/Item");
								while (keyItemIt.MoveNext())
								{
									AttRef k = new AttRef();
									if (keyItemIt.Current.HasAttributes)
									{
										string guid = keyItemIt.Current.GetAttribute("guid", "");
										if (!string.IsNullOrEmpty(guid))
										{
											k.Guid = new Guid(guid);
										}
									}
									k.Name = keyItemIt.Current.Value;
									this.m_TableKey.Add(k);
								}
								break;
							}
						}
					}

				}
				catch
				{
					// Any failure while parsing, such as a guid attribute that is not a valid
					// Guid, leaves the key unset, and the method returns null.
					this.m_TableKey = null;
				}
				finally
				{
					if (releaseNavigator)
						this.Navigator = null;
				}
			}
			if (m_TableKey != null)
			{
				if (IsCloned)
				{
					// For a clone, the table is built from this item's name and guid.
					// TableStructure import is switched to GuidsOnly before the header is saved.
					CaldaTro.Common.Objects.Table table = new CaldaTro.Common.Objects.Table(model);
					table.Name = this.QualifiedName.ObjectName;
					table.Guid = this.Guid;
					base.Options.TableStructure = TableStructureOptions.GuidsOnly;
					base.SaveHeaderHandler(this, table);
					return table;
				}
				else
				{
					// Each key item is resolved by guid first and then by attribute name. If any
					// single item cannot be resolved, the whole lookup returns null. For example,
					// an item with no guid and the text CustomerId is found through
					// Attribute.GetKey.
					List<EntityKey> keys = new List<EntityKey>();
					foreach (AttRef k in this.m_TableKey)
					{
						EntityKey key = k.Guid != null ? model.Objects.GetKey(k.Guid.Value) : null;
						if (key == null)
						{
							key = CaldaTro.Common.Objects.Attribute.GetKey(model, k.Name);
						}
						if (key == null)
							return null;
						keys.Add(key);
					}
					// Finds the table whose key is exactly this attribute list.
					return CaldaTro.Common.Objects.Table.GetWithKey(model, keys);
				}
			}
			return null;
		}

		protected override void ReadData(KBObject kbObject)
		{
			if (kbObject == null)
				return;

			base.ReadData(kbObject);
			bool releaseNavigator = this.ShouldReleaseNavigator();
			XPathNavigator nav = this.Navigator;
			// The navigator may be released here, but the local reference is still used below.
			if (releaseNavigator)
				this.Navigator = null;
			if (nav.Select("RedundancyFromPreviousVersion").MoveNext())
			{
				XPathNodeIterator nit = nav.Select("Redundancy");
				while (nit.MoveNext())
				{
					// Each Redundancy element holds an attribute name; names not found in Model
					// are skipped.
					Attribute att = Attribute.Get(this.Model, nit.Current.Value);
					if (att != null && !m_RedundantAttributes.Contains(att.Key))
						m_RedundantAttributes.Add(att.Key);
				}
				m_ReadRedundantAttributes = true;
			}
		}

		protected override void BeforeSave()
		{
			bool releaseNavigator = this.ShouldReleaseNavigator();
			// Forces the XML to be read before saving, and releases the navigator if it was opened
			// for this call.
			this.Read();
			if (releaseNavigator)
				this.Navigator = null;
		}

		public bool CopyExtraDataTo(TransactionLevel trnLevel)
		{
			// The level must belong to this table; otherwise the call throws.
			if (trnLevel.AssociatedTable.Key != this.Key)
				throw new InvalidOperationException(Messages.TrnTableDataInvalidLevel);
			bool changed = false;
			if (m_ReadRedundantAttributes)
			{
				// Each attribute's IsRedundant is set to whether it is in the list. For example,
				// with the list {A}, a level with A not redundant and B redundant has both values
				// flipped, and the method returns true.
				foreach (TransactionAttribute trnAtt in trnLevel.Attributes)
				{
					bool shouldBeRedundant = this.m_RedundantAttributes.Contains(trnAtt.Key);
					if (trnAtt.IsRedundant != shouldBeRedundant)
					{
						trnAtt.IsRedundant = shouldBeRedundant;
						changed = true;
					}
				}
			}
			return changed;
		}

		public override void Restore()
		{
			base.Restore();
			// Clearing the key forces the next lookup to parse the XML again.
			m_TableKey = null;
			// Starts an empty list so that a later ReadData with redundancy data can fill it
			// again.
			m_RedundantAttributes = new List<EntityKey>();
			m_ReadRedundantAttributes = false;

		}

		protected internal override KBObject TryGetObjectFromKB(IKnowledgeManagerImport import, KBModel baseModel, OutputMessages output, bool overrideInternals, out ImportOptions.ObjectIdentityType identityType)
		{
			identityType = ImportOptions.ObjectIdentityType.Guid;
			// Identity is reported as Guid even though the lookup goes through the key attributes.
			return GetAssociatedTable(baseModel, true);
		}

		protected override void ResetObject()
		{
			this.InternalObject = AssociatedTable;
		}

		IEnumerable<KBObject> GetNewItems()
		{
			// The full XML is read into a new table in Model with indexes copied. Messages from
			// that read are collected into a new OutputMessages that is not kept.
			var newTable = new CaldaTro.Common.Objects.Table(this.Model);
			ImportOptions options = ImportOptions.FullOverwrite;
			options.TableIndexes = ImportOptions.TableIndexOptions.Copy;
			newTable.Mode = Common.Mode.Create;
			var service = KnowledgeManagerService.Service;
			service.ReadObject(newTable, Navigator, null, options, ReferenceResolver.ImportResolver, new OutputMessages());

			TableIndexesPart tableIndexesPart = newTable.TableIndexes;
			return tableIndexesPart.Indexes.Select(item => item.Index);
		}

		internal override bool HasInternalRenames()
		{
			bool releaseNavigator = ShouldReleaseNavigator();

			m_IndexesToRename = new Dictionary<Guid, KeyValuePair<string, string>>();

			// The navigator is not released during the table lookup because GetNewItems still
			// reads it. A current index is matched by its guid in BaseModel, or as a system index
			// by its info.
			bool ret = ExportItemInternalRenamesHelper.HasInternalRenames(GetAssociatedTable(false),
				GetNewItems(),
				(table, e) =>
				{
					return BaseModel.Objects.Get(e.Guid) as Index
					?? ((CaldaTro.Common.Objects.Table)table).TableIndexes.GetSystemIndexByInfo(e as Index);
				},
				m_IndexesToRename);

			if (releaseNavigator)
				Navigator = null;

			// Base renames and index renames are combined; both checks are always evaluated.
			return base.HasInternalRenames() || ret;
		}

		internal override void PerformRenames()
		{
			CaldaTro.Common.Objects.Table originalTable = this.AssociatedTable;
			// Applies the renames recorded by HasInternalRenames to the current indexes of the
			// associated table.
			ExportItemInternalRenamesHelper.PerformRenames(
							originalTable,
							originalTable.TableIndexes.Indexes.Select(ind => ind.Index).Cast<KBObject>().ToList(),
							m_IndexesToRename,
							this.InternalOutput);
		}

		public override IExportItem Clone()
		{
			return new TableExportItem(this);
		}

		public override bool IsComposedBy(Guid keyTypes, IEnumerable<int> keys)
		{
			Table table = (Table)this.Object;

			// Duplicate keys collapse in the set. With primary key ids {3,7}, keys [7,3] or
			// [3,3,7] match, while [3,7,9] fails because the counts are 2 and 3.
			HashSet<int> keysHash = new HashSet<int>(keys);

			return table != null
				&& table.TableStructure.PrimaryKey.All(att => keysHash.Contains(att.Id))
				&& table.TableStructure.PrimaryKey.Count == keysHash.Count;
		}
	}
}
