/*
 * Holds an SDT object's structure as a tree of levels and items rooted at m_Root, and keeps each
 * item's entity saved together with the part. Before a save, every item entity whose mode is not
 * Void is saved, and it gets a new Guid if that Guid already sits under another root compound.
 * After the save, items still in the tree are committed into the composition, and entities
 * recorded at the last load or save but now missing from the tree are deleted. Validation checks
 * for an empty tree, duplicate collection names and name syntax, while a lazily built signature
 * cache, cleared on any modification, exposes each item as a rule definition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

using Jalnora.Common;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

using CaldaTro.Common.Objects.Sdt;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Parts
{
	[Guid("5C2AA9DA-8FC4-4b6b-AE02-8DB4FA48976A")]
	[KBObjectPartDescriptor("SDTStructure", "CaldaTro.Common.Resources.Images, SDTStructurePart", Description = "Structure")]
	public class SDTStructurePart : KBObjectPart, IStructuredTypeInfoContainer, ICallableInfo
	{
		/// <summary>
		/// A name must start with a letter and then hold only letters, digits and underscores, so
		/// "Item_1" matches but "1Item" and "my-item" do not.
		/// </summary>
		private readonly Regex m_RegexValidateName = new Regex(@"^[a-zA-Z][a-zA-Z0-9_]*$", RegexOptions.IgnoreCase);

		private SDTLevel m_Root;
		/// <summary>
		/// Item entities keyed by EntityKey as of the last load or save; whatever is still here
		/// after a save has left the tree and is deleted.
		/// </summary>
		private Dictionary<EntityKey, SDTEntity> m_ItemsToDeleteIfRemoved;

		public SDTStructurePart(KBObject kbObject) : this(typeof(SDTStructurePart).GUID, kbObject)
		{
		}

		protected SDTStructurePart(Guid partGuid, KBObject kbObject) : base(partGuid, kbObject)
		{
			Initialize();
		}

		private void Initialize()
		{
			// The root level takes the owning object's name.
			m_Root = new SDTLevel(this, new SDTLevelEntity(this), KBObject.Name);
			m_ItemsToDeleteIfRemoved = new Dictionary<EntityKey, SDTEntity>();
		}

		protected override void InternalSetModeModified(Entity.Modification modification, object data)
		{
			base.InternalSetModeModified(modification, data);
			// Any modification drops the cached signatures, so the next Signatures read rebuilds
			// them from the current tree.
			InvalidateSignaturesCache();
		}

		public Objects.SDT SDT
		{
			get { return KBObject as Objects.SDT; }
		}

		[KmwElement(Name = "Level")]
		public SDTLevel Root
		{
			get
			{
				// EnsureDeserialization runs before m_Root is returned, so readers see loaded
				// content.
				EnsureDeserialization();
				return m_Root;
			}
			set
			{
				m_Root = value;
				SetModeModified(Entity.Modification.Data, null);
			}
		}

		internal void OnDataChanged()
		{
			SetModeModified(Entity.Modification.Data, null);
		}

		protected override void OnAfterSaveEntity(EntityEventArgs e)
		{
			// Each item still in the tree is struck from the snapshot. The entities left over were
			// removed since the last load or save and are deleted, and then the snapshot is
			// rebuilt for the next save.
			foreach (ISDTStructureItem item in Root.GetAllItems<ISDTStructureItem>())
			{
				SDTEntity part = item.ItemEntity;

				SaveInComposition(part);
				m_ItemsToDeleteIfRemoved.Remove(part.Key);
			}

			DeleteRemovedItems(m_ItemsToDeleteIfRemoved.Values);
			LoadToDeleteIfRemoved();

			base.OnAfterSaveEntity(e);
		}

		protected override void OnBeforeSaveEntity(EntityEventArgs e)
		{
			foreach (ISDTStructureItem item in Root.GetAllItems<ISDTStructureItem>())
			{
				SDTEntity part = item.ItemEntity;

				if (part.Mode != Mode.Void)
				{
					// New items are looked up among model objects and existing ones in the KB. If
					// that Guid belongs to a different root compound, the Guid is reset so this
					// item is saved as its own entity.
					Entity itemEntity = (part.Mode == Mode.New) ? Model.Objects.GetEntity(part.Guid) : Model.KB.GetEntity(part.Guid);

					if (itemEntity != null && Model.Objects.GetRootCompoundKey(itemEntity.Key, Type) != Key)
					{
						part.ResetGuid();
					}

					part.Save();
					// Marking it Void keeps it from being saved again until it changes.
					part.Mode = Mode.Void;
				}
			}

			base.OnBeforeSaveEntity(e);
		}

		public override void Delete()
		{
			// Component entities are gathered before the part is deleted and removed after it.
			List<Entity> removedItems = KB.GetComponentEntities(this).ToList();

			base.Delete();
			DeleteRemovedItems(removedItems);
			m_ItemsToDeleteIfRemoved.Clear();
		}

		private static void DeleteRemovedItems<TEntity>(IEnumerable<TEntity> itemsToDelete) where TEntity : Entity
		{
			foreach (TEntity itemSubTypeToDelete in itemsToDelete)
			{
				itemSubTypeToDelete.Delete();
			}
		}

		protected override byte[] SerializeData()
		{
			byte[] serializedContent;

			StructureConverter.ToByteArray(Root, out serializedContent);

			return serializedContent;
		}

		protected override void DeserializeData(byte[] data)
		{
			// Fills the existing m_Root in place, then records its items as the baseline for the
			// delete check after the next save.
			StructureConverter.FromByteArray(m_Root, data);
			LoadToDeleteIfRemoved();
		}

		private void LoadToDeleteIfRemoved()
		{
			m_ItemsToDeleteIfRemoved.Clear();

			foreach (ISDTStructureItem item in Root.GetAllItems<ISDTStructureItem>())
			{
				SDTEntity part = item.ItemEntity;

				// Dictionary.Add throws if two items share an entity key.
				m_ItemsToDeleteIfRemoved.Add(part.Key, part);
			}
		}

		public override IEnumerable<EntityReference> GetPartReferences()
		{
			// References come from the properties of each SDTItem in the tree, flattened into one
			// sequence.
			return Root.GetAllItems<SDTItem>().SelectMany((SDTItem item) => KBObject.GetPropertiesReferences(Model, Key, Jalnora.Common.Properties.PropertiesObject.GetFrom(item)));
		}

		public override bool ValidateData(OutputMessages output)
		{
			bool fok = base.ValidateData(output);

			// A missing or empty structure ends validation at once, and none of the later checks
			// run.
			if (Root == null || Root.Items == null || Root.Items.Count == 0)
			{
				output.Add(new OutputError(Messages.SDTStructureCannotBeEmpty));

				return false;
			}

			List<string> itemNames = new List<string>();
			foreach (SDTLevel lvl in Root.GetAllItems<SDTLevel>())
			{
				fok = lvl.ValidateData(output) && fok;
				// Only collection levels take part in the duplicate check. Names are lower-cased
				// first, so "Orders" and "orders" collide.
				if (lvl.ItemEntity.GetPropertyValue<bool>("AttCollection"))
				{
					string lvlName = null;
					if (!SDTLoader.GetLevelName(lvl, ref lvlName) || string.IsNullOrEmpty(lvlName))
					{
						output.Add(new OutputError(Messages.FormatSDTCannotValidateItemCollectionName(lvl.ItemEntity.Name)));
						fok = false;
					}
					else
					{
						lvlName = lvlName.ToLower();
						if (itemNames.Contains(lvlName))
						{
							output.Add(new OutputError(Messages.FormatSDTDuplicateElementName(lvlName)));
							fok = false;
						}
						else
						{
							itemNames.Add(lvlName);
						}
					}
				}
			}
			
			foreach (SDTItem item in Root.GetAllItems<SDTItem>())
			{
				// The result is ANDed after the call, so every item still reports its errors.
				fok = item.ValidateData(output) && fok;
			}

			if (!CheckForValidItemName(Root, output))
				return false;

			return fok;
		}
		

		/// <summary>
		/// Walks the tree depth-first and reports every invalid name instead of stopping at the
		/// first.
		/// </summary>
		private bool CheckForValidItemName(SDTLevel lvl, OutputMessages output)
		{
			bool valid = true;
			foreach (IStructureItem itm in lvl.Items)
			{
				if (!m_RegexValidateName.IsMatch(itm.Name))
				{
					output.Add(new OutputError(string.Format("Invalid item name '{0}'",itm.Name)));
					valid = false;
				}

				if (itm is SDTLevel)
					valid = CheckForValidItemName(itm as SDTLevel, output) && valid;
			}
			return valid;
		}

		#region IStructuredTypeInfoContainer implementation

		/// <summary>
		/// Only references to these three object types count as structured-type dependencies.
		/// </summary>
		private static readonly IEnumerable<Guid> TypedDependencies = new HashSet<Guid> { ObjClass.SDT, ObjClass.Attribute, ObjClass.Domain };

		IEnumerable<CaldaTro.Common.Types.StructuredTypeInfo> IStructuredTypeInfoContainer.GetStructuredTypes()
		{
			return SDTLoader.GetActualDatatypes(this, true);
		}

		IEnumerable<EntityKey> IStructuredTypeInfoContainer.GetStructuredTypesDependencies()
		{
			return from rTo in (from reference in GetPartReferences() select reference.To)
				   where TypedDependencies.Contains(rTo.Type)
				   select rTo;
		}

		#endregion

		#region ICallableInfo implementation

		private BaseCollection<Signature> m_Parms;

		public IBaseCollection<Signature> Signatures
		{
			get
			{
				// Built once and reused until a modification clears it. Levels whose name cannot
				// be resolved are skipped.
				if (m_Parms == null)
				{
					m_Parms = new BaseCollection<Signature>();
					foreach (SDTLevel lvl in Root.GetAllItems<SDTLevel>())
					{
						string lvlName = "";
						if (!SDTLoader.GetLevelName(lvl, ref lvlName))
						{
							continue;
						}

						foreach (SDTItem itm in lvl.GetItems<SDTItem>())
						{
							// Each item of a level yields one signature named level plus item, so
							// level "Customer" with item "Name" gives "Customer.Name". It holds
							// one in-out parameter carrying the item's type, length, decimals,
							// sign and collection flag.
							CaldaTro.Common.CustomTypes.RuleDefinition signature = new CaldaTro.Common.CustomTypes.RuleDefinition(lvlName + '.' + itm.Name);
							SDTItemEntity part = itm.SDTItemEntity;
							CaldaTro.Common.CustomTypes.RuleDefinition.ParameterDefinition newParm = new CaldaTro.Common.CustomTypes.RuleDefinition.ParameterDefinition(
							part.CustomType, part.Length, part.Decimals, part.Signed,
							CaldaTro.Common.CustomTypes.RuleDefinition.ParameterAccess.PARM_INOUT, true, itm.Name, itm.IsCollection, 0, 0);
							signature.AddParameter(newParm);
							m_Parms.Add(new Signature(this.SDT, signature));
						}
					}
				}
				return m_Parms.AsReadOnly();
			}
		}

		private void InvalidateSignaturesCache()
		{
			m_Parms = null;
		}

		IEnumerable<Signature> ICallableInfo.GetSignatures()
		{
			return Signatures;
		}

		IEnumerable<EntityKey> ICallableInfo.GetSignatureDependencies()
		{
			// No signature dependencies; callers get an empty sequence.
			yield break;
		}

		#endregion
	}
}
