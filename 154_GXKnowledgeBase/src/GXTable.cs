using System;
using System.Collections;

namespace GXKnowledgeBase
{
	/// <summary>
	/// Table whose attributes, subordinations, indexes and transactions are each loaded on first
	/// access and then cached.
	/// </summary>
	public sealed class GXTable : GXObject
	{
		internal GXTable (int model, int id, string name) : base (model, GXClass.Table, id, name)
		{}

		#region Attributes

		private GXTableAttributeList	m_AllAttributes;
		private AttriList 		m_Attributes;
		private AttriList		m_PK;
		private AttriList		m_ExtendedTableAttributes;
		private AttriList		m_RedundantAttributes;
		private AttriList		m_NonRedundantAttributes;
		private AttriList		m_ForeignKeyAttributes;

		/// <summary>
		/// Returns all the table's attributes. This includes primary and foreign keys, and duplicated
		/// attributes. For a full list of all attributes (primary, foreign, inferred, etc.) check GXTable.Structure.Attributes.
		/// </summary>
		internal GXTableAttributeList AllAttributes 
		{ 
			get 
			{
				// Every attribute getter calls the loader, which does nothing after the first
				// call, so all derived lists stay consistent.
				LoadTableAttributes ();
				return m_AllAttributes; 
			}
		}

		/// <summary>
		/// Returns all attributes that map to a column in the DBMS. This includes primary and foreign keys, and duplicated
		/// attributes. For a list of all the Structure (primary, foreign, inferred, etc.) attributes, check GXTable.Structure.Attributes.
		/// </summary>
		public AttriList Attributes
		{
			get 
			{
				LoadTableAttributes ();
				return m_Attributes;
			}
		}

		/// <summary>
		/// Returns the primary key attributes. For the full list of all attributes (primary,
		/// foreign, inferred, etc.) check GXTable.Structure.Attributes.
		/// </summary>
		public AttriList PK 
		{ 
			get 
			{
				LoadTableAttributes ();
				return m_PK; 
			}
		}

		/// <summary>
		/// Returns the table's attributes, including the attributes coming from 
		/// extended tables defined in Subordination rules. As opposed to table 
		/// attributes, extended table attributes don't directly map to table columns.
		/// </summary>
		public AttriList ExtendedTableAttributes
		{
			get
			{
				LoadExtendedTable ();
				return m_ExtendedTableAttributes;
			}
		}

		/// <summary>
		/// Returns all redundant attributes.
		/// </summary>
		internal AttriList RedundantAttributes
		{
			get 
			{
				LoadTableAttributes ();
				return m_RedundantAttributes;
			}
		}

		/// <summary>
		/// Returns all non-redundant attributes.
		/// </summary>
		internal AttriList NonRedundantAttributes
		{
			get 
			{
				LoadTableAttributes ();
				return m_NonRedundantAttributes;
			}
		}

		/// <summary>
		/// Returns all foreign key attributes.
		/// </summary>
		internal AttriList ForeignKeyAttributes
		{
			get
			{
				// Computed once from SuperordinatedTables and cached for the life of the table
				// object.
				if (m_ForeignKeyAttributes == null)
				{
					AttriList fks = new AttriList ();
					foreach (GXTableSubordination subordination in this.SuperordinatedTables)
						fks.AddRange ( subordination.SubordinationAttributes.GetSubordinated (), false ); 
					m_ForeignKeyAttributes = fks;
				}
				return m_ForeignKeyAttributes;
			}
		}

		#endregion

		#region Related objects

		private GXObjectList			m_AssociatedTransactions;

		public GXObjectList AssociatedTransactions
		{
			get
			{
				if (m_AssociatedTransactions == null)
					m_AssociatedTransactions = KnowledgeBase.KB.TableLookup.GetTableTransactions ( this );
				return m_AssociatedTransactions;
			}
		}

		/// <summary>
		/// Matches only by Id, so the model is ignored, and every item in the list must be a
		/// GXTable or the cast throws.
		/// </summary>
		public bool On ( ArrayList tables )
		{
			foreach (GXTable table in tables )
				if (this.Id == table.Id)
					return true;

			return false;
		}

		#endregion

		#region Subordinations

		GXTableSubordinations	m_SubordinatedTables;
		GXTableSubordinations	m_SuperordinatedTables;

		/// <summary>
		/// Returns all subordinated tables defined by Subordination rules.
		/// </summary>
		public GXTableSubordinations SubordinatedTables
		{
			get 
			{
				if (m_SubordinatedTables == null)
					m_SubordinatedTables = KnowledgeBase.KB.SubordinationLookup.GetSubordinatedTables (this);
				return m_SubordinatedTables;
			}
		}

		/// <summary>
		/// Returns all superordinated tables defined by Subordination rules.
		/// </summary>
		public GXTableSubordinations SuperordinatedTables
		{
			get 
			{
				if (m_SuperordinatedTables == null)
					m_SuperordinatedTables = KnowledgeBase.KB.SubordinationLookup.GetSuperordinatedTables (this);
				return m_SuperordinatedTables;
			}
		}

		#endregion

		#region Indexes

		GXTableIndexes			m_Indexes;
		
		public GXTableIndexes Indexes
		{
			get
			{
				if (m_Indexes == null)
					m_Indexes = KnowledgeBase.KB.TableLookup.GetTableIndexes ( this );
				return m_Indexes;
			}
		}

		#endregion

		private void LoadTableAttributes ()
		{
			// m_AllAttributes serves as the loaded flag; the other lists are set only in this
			// branch and are never null once it has run.
			if ( m_AllAttributes == null )
			{
				m_AllAttributes = KnowledgeBase.KB.TableLookup.GetTableAttributes ( this );

				m_Attributes = new AttriList ();
				m_PK = new AttriList ();
				m_RedundantAttributes = new AttriList ();
				m_NonRedundantAttributes = new AttriList ();
				foreach ( GXTableAttribute tabAtt in m_AllAttributes )
				{
					// Attributes that are not stored have no column and are skipped, so they
					// appear only in AllAttributes.
					if ( tabAtt.IsStored )
					{
						// Attributes
						m_Attributes.Add ( tabAtt.Attribute );

						// TableAttributes
						if ( tabAtt.IsKey )
							m_PK.Add ( tabAtt.Attribute );

						// RedundantAttributes and NonRedundantAttributes
						if ( tabAtt.IsRedundant )
							m_RedundantAttributes.Add ( tabAtt.Attribute );
						else
							m_NonRedundantAttributes.Add ( tabAtt.Attribute );
					}
				}
			}
		}

		private void LoadExtendedTable ()
		{
			if (m_ExtendedTableAttributes == null)
			{
				// Starts from all of this table's attributes, stored or not, then adds those of
				// each extended table.
				GXObjectList extendedTables = KnowledgeBase.KB.TableLookup.GetExtendedTable (this);
				AttriList atts = this.AllAttributes.GetAttributes ();
				foreach (GXTable table in extendedTables)
					atts.AddRange (table.AllAttributes.GetAttributes (), false);
				m_ExtendedTableAttributes = atts;
			}
		}
	}

	/// <summary>
	/// Holds the per-table attribute entries, including those not stored.
	/// </summary>
	internal sealed class GXTableAttributeList
	{
		System.Collections.ArrayList		m_List = new System.Collections.ArrayList ();

		internal int Add ( GXTableAttribute att )
		{
			return m_List.Add ( att );
		}

		public GXTableAttribute this[int index]
		{
			get { return (GXTableAttribute)m_List[index]; }
			set { m_List[index] = value; }
		}

		public int Count
		{
			get { return m_List.Count; }
		}

		#region Access methods

		public AttriList GetAttributes ()
		{
			AttriList atts = new AttriList ();
			foreach (GXTableAttribute tabAtt in this)
				atts.Add (tabAtt.Attribute);

			return atts;
		}
		
		#endregion

		/// <summary>
		/// The public GetEnumerator lets foreach work over this list without it implementing
		/// IEnumerable.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}
	}

	/// <summary>
	/// One attribute's role in a table: whether it is part of the key, redundant, stored, and
	/// whether it allows null.
	/// </summary>
	internal sealed class GXTableAttribute
	{
		private readonly GXAttribute m_Attribute;
		private bool m_IsKey;
		private bool m_IsRedundant;
		private bool m_IsStored;
		private bool m_AllowNull;

		public GXTableAttribute ( GXAttribute att )
		{
			m_Attribute = att;
		}

		public GXAttribute Attribute
		{
			get { return m_Attribute; }
		}

		public bool IsKey
		{
			get { return m_IsKey; }
			set { m_IsKey = value; }
		}

		public bool IsRedundant
		{
			get { return m_IsRedundant; }
			set { m_IsRedundant = value; }
		}

		public bool IsStored
		{
			get { return m_IsStored; }
			set { m_IsStored = value; }
		}

		public bool AllowNull
		{
			get { return m_AllowNull; }
			set { m_AllowNull = value; }
		}
	}
}
