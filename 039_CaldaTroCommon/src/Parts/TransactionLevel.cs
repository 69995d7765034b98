using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Structure;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// A level of a transaction's structure: its attributes (the key ones make its primary key) and
	/// nested levels, its name and type, the description and image attributes that present it, and
	/// its properties. The table that stores it comes from normalization. It is exported as a Level element (its
	/// name, type, description and guid as attributes, then its attributes and levels, its description and image
	/// attributes, and its properties), as the knowledge manager's import reads it (KMW.Transaction).
	/// </summary>
	[KmwElement("Level")]
	public class TransactionLevel : StructureItem<TransactionLevelProperties>
	{
		const string DESCRIPTION_ATTRIBUTE = "DescriptionAttribute";
		const string IMAGE_ATTRIBUTE = "ImageAttribute";

		readonly StructurePart m_Structure;
		readonly SpecialAttribute m_DescriptionAttribute;
		readonly SpecialAttribute m_ImageAttribute;
		int m_Id;
		string m_Name;
		string m_Description;
		string m_Type;
		Guid m_Guid = Guid.NewGuid();

		public TransactionLevel(StructurePart structure)
			: base(null)
		{
			m_Structure = structure;
			m_Content = new TransactionLevelProperties(this);
			m_DescriptionAttribute = new SpecialAttribute(this, TransactionStructureHelper.DefaultDescriptionAttribute);
			m_ImageAttribute = new SpecialAttribute(this, DefaultImageAttribute);
		}

		public TransactionLevel(TransactionLevel parent)
			: this(parent.Structure)
		{
			m_Parent = parent;
		}

		/// <summary>
		/// The first attribute of the level with an image type, if any.
		/// </summary>
		static TransactionAttribute DefaultImageAttribute(TransactionLevel level)
		{
			return level.Attributes.FirstOrDefault(att => att.Attribute != null && (att.Attribute.Type == eDBType.BITMAP || att.Attribute.Type == eDBType.IMAGE));
		}

		#region identity

		public int Id
		{
			get { return m_Id; }
			set { m_Id = value; }
		}

		[KmwElement(Type = KmwElementType.Attribute)]
		public override string Name
		{
			get { return m_Name; }
			set
			{
				if (m_Name == value)
					return;
				m_Name = value;
				OnStructureChanged();
			}
		}

		[KmwElement(Type = KmwElementType.Attribute)]
		public string Description
		{
			get { return m_Description; }
			set
			{
				if (m_Description == value)
					return;
				m_Description = value;
				OnStructureChanged();
			}
		}

		/// <summary>
		/// The level's type name; a level with none takes its name.
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public string Type
		{
			get { return string.IsNullOrEmpty(m_Type) ? m_Name : m_Type; }
			set
			{
				if (m_Type == value)
					return;
				m_Type = value;
				OnStructureChanged();
			}
		}

		/// <summary>
		/// The type qualified by the types of the enclosing levels, e.g. "Invoice.Line".
		/// </summary>
		public string FullType
		{
			get { return Parent == null ? Type : Parent.FullType + "." + Type; }
		}

		/// <summary>
		/// The root level's is its transaction's guid (as the import tells the nested levels from it), so each load of a
		/// revision gives the same; a nested level keeps its own.
		/// </summary>
		[KmwElement(Type = KmwElementType.Attribute)]
		public Guid Guid
		{
			get { return Parent == null && Transaction != null ? Transaction.Guid : m_Guid; }
			set { m_Guid = value; }
		}

		/// <summary>
		/// A nested level holds many rows per row of its parent.
		/// </summary>
		public bool IsCollection
		{
			get { return Parent != null; }
		}

		#endregion

		#region containers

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

		[KmwElement(CustomSerializerType = typeof(PropertiesKmwSerializer))]
		public PropertiesObject Properties
		{
			get { return m_Content; }
		}

		/// <summary>
		/// The table normalization associated with the level, or null before the transaction is
		/// normalized.
		/// </summary>
		public CaldaTro.Common.Objects.Table AssociatedTable
		{
			get { return CalroRaServices.Tables.GetAssociatedTable(Model, Transaction.Key, Id); }
		}

		#endregion

		#region items

		public IEnumerable<TransactionAttribute> Attributes
		{
			get { return GetItems<TransactionAttribute>(); }
		}

		/// <summary>
		/// The direct sublevels, as a list: callers count them and look them up.
		/// </summary>
		public IList<TransactionLevel> Levels
		{
			get { return GetItems<TransactionLevel>().ToList(); }
		}

		public IList<TransactionAttribute> PrimaryKey
		{
			get { return Attributes.Where(att => att.IsKey).ToList(); }
		}

		/// <summary>
		/// The level's attributes that refer to another table (TransactionAttribute.IsForeignKey).
		/// </summary>
		public IBaseCollection<TransactionAttribute> ForeignKeyAttributes
		{
			get { return new BaseCollection<TransactionAttribute>(Attributes.Where(att => att.IsForeignKey)); }
		}

		/// <summary>
		/// The keys of the enclosing levels followed by this level's own.
		/// </summary>
		public IEnumerable<TransactionAttribute> FullLevelKey
		{
			get { return Parent == null ? PrimaryKey : Parent.FullLevelKey.Concat(PrimaryKey); }
		}

		/// <summary>
		/// This level or the nested level whose primary key string (as StructureInfoProvider makes
		/// it) equals levelKey; null when there is none.
		/// </summary>
		public TransactionLevel GetLevelByKey(string levelKey)
		{
			if (string.Compare(CaldaTro.Common.Types.StructureInfoProvider.GetLevelPrimaryKey(this), levelKey) == 0)
				return this;
			return Levels.Select(level => level.GetLevelByKey(levelKey)).FirstOrDefault(level => level != null);
		}

		public TransactionAttribute GetAttribute(int id)
		{
			return GetAllItems<TransactionAttribute>().FirstOrDefault(att => att.Attribute != null && att.Attribute.Id == id);
		}

		public TransactionAttribute GetAttribute(string name)
		{
			return GetAllItems<TransactionAttribute>().FirstOrDefault(att => string.Equals(att.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Whether the attribute is in this level, or (includeSublevels) in this level or one below.
		/// </summary>
		public bool ContainsAttribute(CaldaTro.Common.Objects.Attribute attribute, bool includeSublevels)
		{
			IEnumerable<TransactionAttribute> attributes = includeSublevels ? GetAllItems<TransactionAttribute>() : Attributes;
			return attributes.Any(att => att.Attribute == attribute);
		}

		public TransactionAttribute AddAttribute(CaldaTro.Common.Objects.Attribute attribute)
		{
			TransactionAttribute att = new TransactionAttribute(m_Structure, attribute);
			Items.Add(att);
			OnStructureChanged();
			return att;
		}

		public TransactionLevel AddLevel()
		{
			TransactionLevel level = new TransactionLevel(this);
			Items.Add(level);
			OnStructureChanged();
			return level;
		}

		public IEnumerable<TransactionLevelRelation> GetSubordinations()
		{
			return CalroRaServices.TransactionRelations.GetLevelRelations(this, RelationType.Subordination);
		}

		/// <summary>
		/// The properties of the level's attributes that are not at their default, exported after the level's
		/// attributes (an Attribute element's text is its name alone).
		/// </summary>
		[KmwCollection(UseRoot = false)]
		IEnumerable<AttributePropertiesElement> AttributeProperties
		{
			get { return Attributes.Where(att => att.Properties.SerializedProperties().Any()).Select(att => new AttributePropertiesElement(att)); }
		}

		[KmwElement("AttributeProperties")]
		sealed class AttributePropertiesElement
		{
			readonly TransactionAttribute m_Attribute;

			public AttributePropertiesElement(TransactionAttribute attribute)
			{
				m_Attribute = attribute;
			}

			[KmwElement(Type = KmwElementType.Attribute)]
			public string Attribute
			{
				get { return m_Attribute.Name; }
			}

			[KmwElement(CustomSerializerType = typeof(PropertiesKmwSerializer))]
			public PropertiesObject Properties
			{
				get { return m_Attribute.Properties; }
			}
		}

		#endregion

		#region description and image

		[KmwElement(CustomSerializerType = typeof(KmwSpecialAttributeSerializer))]
		public SpecialAttribute DescriptionAttribute
		{
			get { return m_DescriptionAttribute; }
		}

		[KmwElement(CustomSerializerType = typeof(KmwSpecialAttributeSerializer))]
		public SpecialAttribute ImageAttribute
		{
			get { return m_ImageAttribute; }
		}

		internal SpecialAttribute LevelDescriptionAttribute
		{
			get { return m_DescriptionAttribute; }
		}

		internal SpecialAttribute LevelImageAttribute
		{
			get { return m_ImageAttribute; }
		}

		#endregion

		/// <summary>
		/// A change in the level (or in its attributes) drops the computed default description and
		/// image attributes and tells the structure.
		/// </summary>
		internal void OnStructureChanged()
		{
			m_DescriptionAttribute.ResetDefault();
			m_ImageAttribute.ResetDefault();
			if (m_Structure != null)
				m_Structure.OnLevelChanged(this);
		}

		internal void AfterNormalization()
		{
			OnStructureChanged();
			foreach (TransactionLevel level in Levels)
				level.AfterNormalization();
		}

		internal void AfterSaveTableData()
		{
			foreach (TransactionLevel level in Levels)
				level.AfterSaveTableData();
		}

		/// <summary>
		/// A level needs a name, a type (nested levels) and at least one attribute with a key.
		/// </summary>
		public bool ValidateData(OutputMessages output)
		{
			bool valid = true;
			if (string.IsNullOrEmpty(Name))
			{
				output.Add(new OutputError(Messages.METrnLevelNameCanNotBeEmtpy, new StructurePosition(this)));
				valid = false;
			}
			if (Parent != null && string.IsNullOrEmpty(Type))
			{
				output.Add(new OutputError(Messages.METrnLevelDatatypeCanNotBeEmpty, new StructurePosition(this)));
				valid = false;
			}
			if (!Items.Any())
			{
				output.Add(new OutputError(Messages.FormatLevelIsEmpty(Name), new StructurePosition(this)));
				valid = false;
			}
			else if (!Attributes.Any(att => att.IsKey))
			{
				output.Add(new OutputError(Messages.FormatMETrnLevelPrimaryKeyIsEmpty(Name), new StructurePosition(this)));
				valid = false;
			}
			return valid;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
