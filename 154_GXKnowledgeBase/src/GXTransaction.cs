using System.Collections;

namespace GXKnowledgeBase
{
	/// <summary>
	/// A transaction of the earlier KB with its structure: a tree of levels, each with its attributes (the keys
	/// marked) and its table. The structure is read on first use (TransactionLookup.LoadStructure).
	/// </summary>
	public sealed class GXTransaction : GXObject
	{
		private GXTrnLevel m_Structure;

		internal GXTransaction(int model, int id, string name) : base(model, GXClass.Transaction, id, name)
		{
		}

		/// <summary>
		/// The first level.
		/// </summary>
		public GXTrnLevel Structure
		{
			get
			{
				if (m_Structure == null)
					KnowledgeBase.KB.TransactionLookup.LoadStructure(this);
				return m_Structure;
			}
			internal set { m_Structure = value; }
		}

		/// <summary>
		/// The first level's table.
		/// </summary>
		public GXTable Table
		{
			get { return Structure.Table; }
		}

		/// <summary>
		/// The first level's keys.
		/// </summary>
		public AttriList PK
		{
			get { return Structure.PK; }
		}

		/// <summary>
		/// The level with this id, or null.
		/// </summary>
		public GXTrnLevel GetLevel(int levelId)
		{
			if (m_Structure == null)
				return Structure == null ? null : Structure.Find(levelId);
			return m_Structure.Find(levelId);
		}

		/// <summary>
		/// The first level (depth first) whose table is this table, or null.
		/// </summary>
		public GXTrnLevel GetLevelWithTable(GXTable table)
		{
			return Structure.FindWithTable(table);
		}
	}

	/// <summary>
	/// A level of a transaction: its attributes in order (the keys among them), its sublevels and its table.
	/// </summary>
	public sealed class GXTrnLevel
	{
		private GXTransaction m_Transaction;
		private GXTrnLevel m_Parent;
		private int m_Id;
		private string m_Name;
		private string m_Description;
		private GXAttribute m_DescriptionAttribute;
		private AttriList m_Attributes = new AttriList();
		private AttriList m_PK = new AttriList();
		private ArrayList m_Levels = new ArrayList();
		private GXTable m_Table;

		internal GXTrnLevel(GXTransaction transaction, GXTrnLevel parent, int levelId)
		{
			m_Transaction = transaction;
			m_Parent = parent;
			m_Id = levelId;
		}

		public GXTransaction Transaction
		{
			get { return m_Transaction; }
		}

		public GXTrnLevel Parent
		{
			get { return m_Parent; }
		}

		public int Id
		{
			get { return m_Id; }
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public GXAttribute DescriptionAttribute
		{
			get { return m_DescriptionAttribute; }
			set { m_DescriptionAttribute = value; }
		}

		public AttriList Attributes
		{
			get { return m_Attributes; }
		}

		/// <summary>
		/// The keys of this level alone.
		/// </summary>
		public AttriList PK
		{
			get { return m_PK; }
		}

		/// <summary>
		/// The level's full key: the keys of the levels above it, then its own.
		/// </summary>
		public AttriList ParentAttributes
		{
			get
			{
				AttriList keys = m_Parent == null ? new AttriList() : m_Parent.ParentAttributes;
				keys.AddRange(m_PK, false);
				return keys;
			}
		}

		/// <summary>
		/// The level's attributes that are foreign keys of its table.
		/// </summary>
		public AttriList ForeignAttributes
		{
			get { return m_Attributes.Intersect(Table.ForeignKeyAttributes); }
		}

		public GXTable Table
		{
			get
			{
				if (m_Table == null)
					m_Table = KnowledgeBase.KB.TransactionLookup.GetTrnLevelTable(this);
				return m_Table;
			}
		}

		public IList Levels
		{
			get { return ArrayList.ReadOnly(m_Levels); }
		}

		internal void AddAttribute(GXAttribute attribute, bool isKey)
		{
			m_Attributes.Add(attribute);
			if (isKey)
				m_PK.Add(attribute);
		}

		internal void AddLevel(GXTrnLevel level)
		{
			m_Levels.Add(level);
		}

		internal GXTrnLevel Find(int levelId)
		{
			if (m_Id == levelId)
				return this;
			foreach (GXTrnLevel level in m_Levels)
			{
				GXTrnLevel found = level.Find(levelId);
				if (found != null)
					return found;
			}
			return null;
		}

		internal GXTrnLevel FindWithTable(GXTable table)
		{
			if (Table.Id == table.Id)
				return this;
			foreach (GXTrnLevel level in m_Levels)
			{
				GXTrnLevel found = level.FindWithTable(table);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
