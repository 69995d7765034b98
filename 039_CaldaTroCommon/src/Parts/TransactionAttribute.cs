using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Parts.Structure;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// An attribute placed in a level of a transaction's structure: whether it is part of the
	/// level's key, its nullability and redundancy, and its properties in the structure. How it
	/// relates to the level's table (local, foreign key, inferred) is read from that table. It is exported as an
	/// Attribute element whose text is the attribute's name (guid, key, isNullable and isRedundant as attributes),
	/// its properties in its level's AttributeProperties, as the knowledge manager's import reads it.
	/// </summary>
	[KmwElement("Attribute")]
	public class TransactionAttribute : LeafItem<CaldaTro.Common.Objects.Attribute>
	{
		readonly StructurePart m_Structure;
		readonly TransactionAttributeProperties m_Properties;
		bool m_IsKey;
		bool m_IsRedundant;
		TableAttribute.IsNullableValue m_IsNullable = TableAttribute.IsNullableValue.False;

		public TransactionAttribute(StructurePart structure, CaldaTro.Common.Objects.Attribute attribute)
			: base(attribute)
		{
			m_Structure = structure;
			m_Properties = new TransactionAttributeProperties(this);
		}

		public CaldaTro.Common.Objects.Attribute Attribute
		{
			get { return m_Content; }
		}

		/// <summary>
		/// A transaction attribute casts to the attribute it holds (null to null).
		/// </summary>
		public static explicit operator CaldaTro.Common.Objects.Attribute(TransactionAttribute trnAttribute)
		{
			return trnAttribute != null ? trnAttribute.Attribute : null;
		}

		/// <summary>
		/// The attribute's name; the attribute itself is renamed elsewhere, so setting is ignored.
		/// </summary>
		[KmwElement(Type = KmwElementType.Content)]
		public override string Name
		{
			get { return m_Content != null ? m_Content.Name : null; }
			set { }
		}

		public int Id
		{
			get { return m_Content.Id; }
		}

		public EntityKey Key
		{
			get { return m_Content.Key; }
		}

		[KmwElement(Name = "guid", Type = KmwElementType.Attribute)]
		public System.Guid Guid
		{
			get { return m_Content.Guid; }
		}

		public eDBType Type
		{
			get { return m_Content.Type; }
		}

		public string Title
		{
			get { return m_Content.Title; }
		}

		/// <summary>
		/// The attribute's title of the given kind: its column title (Default) or its full title (Long).
		/// </summary>
		public string GetTitle(AttributeTitle title)
		{
			return title == AttributeTitle.Long ? m_Content.Title : m_Content.ColumnTitle;
		}

		public new TransactionLevel Parent
		{
			get { return base.Parent as TransactionLevel; }
			set { base.Parent = value; }
		}

		public StructurePart Structure
		{
			get { return m_Structure; }
		}

		public CaldaTro.Common.Objects.Transaction Transaction
		{
			get { return m_Structure.Transaction; }
		}

		public KBModel Model
		{
			get { return m_Structure.Model; }
		}

		public PropertiesObject Properties
		{
			get { return m_Properties; }
		}

		public T GetPropertyValue<T>(string propName)
		{
			return m_Properties.GetPropertyValue<T>(propName);
		}

		[KmwElement(Name = "key", Type = KmwElementType.Attribute)]
		public bool IsKey
		{
			get { return m_IsKey; }
			set
			{
				if (m_IsKey == value)
					return;
				m_IsKey = value;
				OnStructureChanged();
			}
		}

		[KmwElement(Name = "isRedundant", Type = KmwElementType.Attribute)]
		public bool IsRedundant
		{
			get { return m_IsRedundant; }
			set
			{
				if (m_IsRedundant == value)
					return;
				m_IsRedundant = value;
				OnStructureChanged();
			}
		}

		[KmwElement(Name = "isNullable", Type = KmwElementType.Attribute)]
		public TableAttribute.IsNullableValue IsNullable
		{
			get { return m_IsNullable; }
			set
			{
				if (m_IsNullable == value)
					return;
				m_IsNullable = value;
				OnStructureChanged();
			}
		}

		void OnStructureChanged()
		{
			if (Parent != null)
				Parent.OnStructureChanged();
		}

		/// <summary>
		/// The attribute as a column of the level's table; null when the level has no table yet or
		/// the attribute is not stored in it.
		/// </summary>
		public TableAttribute TableAttribute
		{
			get
			{
				CaldaTro.Common.Objects.Table table = Parent != null ? Parent.AssociatedTable : null;
				return table != null ? table.TableStructure.GetAttribute(Key) : null;
			}
		}

		/// <summary>
		/// Stored in the level's own table.
		/// </summary>
		public bool IsLocal
		{
			get { return TableAttribute != null; }
		}

		/// <summary>
		/// Not stored in the level's table: its value is reached through a foreign key.
		/// </summary>
		public bool IsInferred
		{
			get { return !IsLocal; }
		}

		/// <summary>
		/// A column of the level's table that refers to another table.
		/// </summary>
		public bool IsForeignKey
		{
			get
			{
				TableAttribute tableAttribute = TableAttribute;
				return tableAttribute != null && Parent.AssociatedTable.TableStructure.ForeignKeyAttributes.Contains(tableAttribute);
			}
		}

		public bool IsDescriptionAttribute
		{
			get { return Parent != null && Parent.DescriptionAttribute.Attribute == this; }
		}

		public bool IsImageAttribute
		{
			get { return Parent != null && Parent.ImageAttribute.Attribute == this; }
		}

		/// <summary>
		/// An attribute that no longer exists in the model leaves the structure invalid.
		/// </summary>
		public bool ValidateData(Jalnora.Common.Diagnostics.OutputMessages output)
		{
			if (m_Content != null)
				return true;
			output.Add(new Jalnora.Common.Diagnostics.OutputError(Resources.Messages.FormatAttributeInStructureDoesNotExist(Name, Parent != null ? Parent.Name : null), new StructurePosition(this)));
			return false;
		}

		public override string ToString()
		{
			return (IsKey ? "*" : "") + Name;
		}
	}
}
