/*
 * Represents one level of an SDT structure tree. It wraps an SDTLevelEntity as its content and
 * reports every property change on that entity to the owning structure part's OnDataChanged. It
 * also builds child items and nested levels. Serialization writes only the entity Id. Reading
 * looks that Id up in the SDT's model and rebinds the change handler to the newly loaded content.
 * Validation checks the level's own settings before the uniqueness of its children's names, and
 * equality compares the structure part and the content.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Drawing.Design;

using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.Constants;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Types;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Parts.SDT
{
	[TypeDescriptionProvider(typeof(SurrogateTypeDescriptionProvider<SDTLevel>))]
	[KmwElement("Level")]
	[ObjectBaseType(ObjectBaseTypeValue.Basic)]
	[ObjectBaseType(ObjectBaseTypeValue.Domain)]
	[ObjectBaseType(ObjectBaseTypeValue.Structured)]
	public class SDTLevel : StructureItem<SDTLevelEntity>, ISDTStructureItem, IExtendsProperties, IDescriptive
	{
		private readonly SDTStructurePart m_Structure;

		public SDTLevel(SDTStructurePart part)
			: this(part, new SDTLevelEntity(part), null)
		{
		}

		internal SDTLevel(SDTStructurePart part, SDTLevelEntity levelEntity)
			: this(part, levelEntity, null)
		{
		}

		/// <summary>
		/// Name is applied only when non-null. The change handler is attached only when an entity
		/// is given, since the deserialization path passes null and ReadItemInfo supplies the
		/// content later.
		/// </summary>
		internal SDTLevel(SDTStructurePart part, SDTLevelEntity levelEntity, string name)
			: base(levelEntity)
		{
			if (name != null)
				Name = name;

			m_Structure = part;
			if (levelEntity != null)
				levelEntity.PropertyValueChanged += SDTLevelEntity_PropertyValueChanged;
		}

		/// <summary>
		/// Any property edit on the wrapped entity marks the whole structure part's data as
		/// changed.
		/// </summary>
		void SDTLevelEntity_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
		{
			m_Structure.OnDataChanged();
		}

		[Browsable(false)]
		public Objects.SDT SDT
		{
			// Null when the structure part's KBObject is not an SDT.
			get { return SDTStructure.KBObject as Objects.SDT; }
		}

		[Browsable(false)]
		public SDTStructurePart SDTStructure
		{
			get { return m_Structure; }
		}

		[Browsable(false)]
		public new SDTLevel Parent
		{
            get { return base.Parent as SDTLevel; }
            set { base.Parent = value; }
		}

		[Browsable(false)]
		[KmwElement("LevelInfo", CustomPropertyFilterType = typeof(SDTEntityKmwPropertyFilter))]
		public SDTEntity ItemEntity { get { return m_Content; } }

		public int Id { get { return m_Content.Id; } }

		[KmwElement(Type = KmwElementType.Attribute)]
		public override string Name
		{
			get { return m_Content.Name; }
			set { m_Content.Name = value; }
		}

		[Browsable(false)]
		public string FullName
		{
			get
			{
				// A root level is named after the SDT itself, so a child "Order" under the root of
				// SDT "Customer" yields "Customer.Order".
				if (Parent == null)
					return SDT.Name;
				return Parent.FullName + "." + Name;
			}
		}

		[Browsable(false)]
		public bool IsCollection
		{
            // Collection settings live as entity properties, so they go through the entity's
            // property store rather than fields.
            get { return ItemEntity.GetPropertyValue<bool>("AttCollection"); }
            set { ItemEntity.SetPropertyValue("AttCollection", value); }
		}

		[Browsable(false)]
		public string CollectionItemName
		{
			get { return ItemEntity.GetPropertyValue<string>("idCollectionItemName"); }
			set { ItemEntity.SetPropertyValue("idCollectionItemName", value); }
		}

		protected override void WriteStructureItemInfo(XmlWriter writer)
		{
			writer.WriteAttributeString("Id", Id.ToString());
		}

		protected override IStructureItem DeserializeItem(XmlNode childNode)
		{
			// Child nodes named "Level" become nested levels and every other node becomes an
			// SDTItem. Both are created with no entity so their content comes from the node.
			if (childNode.Name == "Level")
			{
				SDTLevel level = new SDTLevel(m_Structure, null);
				level.Deserialize(childNode);
				return level;
			}

			SDTItem item = new SDTItem(m_Structure, null);
			item.Deserialize(childNode);
			return item;
		}

		protected override void ReadItemInfo(XmlNode node)
		{
			// A missing or non-numeric Id attribute throws here.
			int id = int.Parse(node.Attributes["Id"].Value);

			Entity levelEntity = SDT.Model.Objects.GetEntity(typeof(SDTLevelEntity).GUID, id);

			// The content becomes a fresh SDTLevelEntity bound to this structure part, filled from
			// the model's entity.
			SDTLevelEntity newEntity = new SDTLevelEntity(m_Structure);
			Entity.LoadFrom<SDTLevelEntity>(newEntity, levelEntity);

			// The handler is detached from the previous content so the replaced entity no longer
			// raises OnDataChanged.
			if (m_Content != null)
				m_Content.PropertyValueChanged -= SDTLevelEntity_PropertyValueChanged;

			m_Content = newEntity;
			newEntity.PropertyValueChanged += SDTLevelEntity_PropertyValueChanged;
		}

		internal bool ValidateData(OutputMessages output)
		{
			// Short-circuits: children are checked only when the level's own information is valid.
			return ValidateLevelInformation(output) && ValidateLevelItems(output);
		}

		private bool ValidateLevelInformation(OutputMessages output)
		{
			bool ok = true;
			// Only an exact empty string is reported here. A null name passes this check.
			if (Name == string.Empty)
			{
				output.Add(new OutputError(Messages.SDTLevelNameCannotBeEmpty));
				ok = false;
			}

			// A collection needs an item name that is non-empty and matches the entity name
			// pattern. Each failure adds one error naming this level.
			if (IsCollection)
			{
				if (string.IsNullOrEmpty(CollectionItemName))
				{
					output.Add(new OutputError(Messages.FormatSDTCollectionElementRequiresItemName(this.Name)));
					ok = false;
				}
				else if (!Entity.GetValidateNameRegEx().IsMatch(CollectionItemName))
				{
					output.Add(new OutputError(Messages.FormatSDTCollectionItemNameInvalid(CollectionItemName, this.Name)));
					ok = false;
				}
			}

			return ok;
		}

		private bool ValidateLevelItems(OutputMessages output)
		{
			if (ValidateUniqueChildrenNames(output, null) == false)
				return false;

			return true;
		}

		public ICustomTypeDescriptor GetPropertiesExtender()
		{
			return m_Content;
		}

		public void AddItem(SDTItem item) { Items.Add(item); }

		/// <summary>
		/// The AddItem overloads chain: each one builds on the shorter one and then sets one more
		/// field. The new item is bound to this structure part and appended to Items.
		/// </summary>
		public SDTItem AddItem(string itemName, eDBType type)
		{
			SDTItem newitem = new SDTItem(m_Structure);
			newitem.Name = itemName;
			newitem.Type = type;
			AddItem(newitem);
			return newitem;
		}

		public SDTItem AddItem(string itemName, eDBType type, int length)
		{
			SDTItem newitem = AddItem(itemName, type);
			newitem.Length = length;
			return newitem;
		}
		public SDTItem AddItem(string itemName, eDBType type, int length, int decimals)
		{
			SDTItem newitem = AddItem(itemName, type, length);
			newitem.Decimals = decimals;
			return newitem;
		}

		public void AddLevel(SDTLevel level) { Items.Add(level); }

		public SDTLevel AddLevel(string levelName)
		{
			// The new level gets its own fresh entity via the public constructor, so its edits
			// also notify this structure part.
			SDTLevel newLevel = new SDTLevel(m_Structure);
			newLevel.Name = levelName;
			AddLevel(newLevel);
			return newLevel;
		}

		public SDTLevel AddLevel(string levelName, bool isCollection)
		{
			SDTLevel newLevel = AddLevel(levelName);
			newLevel.IsCollection = isCollection;
			return newLevel;
		}

		/// <summary>
		/// Supplying a collection item name always marks the level as a collection.
		/// </summary>
		public SDTLevel AddLevel(string levelName, string collectionItemName)
		{
			SDTLevel newLevel = AddLevel(levelName, true);
			newLevel.CollectionItemName = collectionItemName;
			return newLevel;
		}

		public ISDTStructureItem GetItem(string name)
		{
			// Matching ignores case under the invariant culture and returns the first match. A
			// matching child that does not implement ISDTStructureItem yields null.
			return Items.Where(item => string.Compare(name, item.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
				.Select(item => item as ISDTStructureItem).FirstOrDefault();
		}

		public object GetPropertyValue(string propName)
		{
			return m_Content.GetPropertyValue(propName);
		}

		public T GetPropertyValue<T>(string propName)
		{
			return m_Content.GetPropertyValue<T>(propName);
		}

		public void SetPropertyValue(string propName, object value)
		{
			m_Content.SetPropertyValue(propName, value);
		}

		public bool IsPropertyDefault(string propName)
		{
			return m_Content.IsPropertyDefault(propName);
		}

		public void ResetProperty(string propName)
		{
			m_Content.ResetProperty(propName);
		}

		public void Reset()
		{
			m_Content.Reset();
		}

		#region ISDTStructureItem Members

		public string Type
		{
			get
			{
				// Returns a localized label, not a type name.
				return IsCollection ? Messages.SDTCollection : Messages.SDTSubstructure;
			}
		}

		public string Description
		{
			get
			{
				// Falls back to Name when the entity or its Description is null. An empty
				// description is returned as is.
				if (ItemEntity != null)
				{
					string description = ItemEntity.GetPropertyValue<string>("Description");

					if (description != null)
						return description;
				}

				return Name;
			}
		}

		#endregion

		#region IDescriptive Members

		bool IDescriptive.IsReadOnly
		{
			// Read-only state follows the owning SDT.
			get { return SDT.IsReadOnly; }
		}

		#endregion

		#region Equality/Hashcode

		public override int GetHashCode()
		{
			// XOR of the structure part and content hashes keeps this consistent with Equals,
			// which compares the same two values.
			return SDTStructure.GetHashCode() ^ Content.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			var other = obj as SDTLevel;
			if (other == null)
				return false;

			return SDTStructure.Equals(other.SDTStructure)
				&& Content.Equals(other.Content);
		}

		public static bool operator ==(SDTLevel left, SDTLevel right)
		{
			// Two nulls are equal and a null left side is unequal. Otherwise Equals decides,
			// returning false for a null right side.
			if (ReferenceEquals(left, null) && ReferenceEquals(right, null))
				return true;
			if (ReferenceEquals(left, null))
                return false;
			return left.Equals(right);
		}

		public static bool operator !=(SDTLevel left, SDTLevel right)
		{
			return !(left == right);
		}

		#endregion
	}
}
