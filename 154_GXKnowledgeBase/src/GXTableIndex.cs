/*
 * Describes table indexes: each GXTableIndex holds an id, a name, a unique or duplicate type, an
 * automatic or user source, and an ordered list of GXTableIndexAttribute entries, each pairing an
 * attribute with a sort direction. Entries are added only through the internal Add, so callers
 * outside the assembly can read and replace entries but not append them.
 */
namespace GXKnowledgeBase
{
	public sealed class GXTableIndex
	{
		public enum IndexType
		{
			Unique = 1,
			Duplicate = 2
		}

		public enum IndexSource
		{
			Auto = 1,
			User = 2
		}

		private int m_Id;
		private string m_Name = "";
		private IndexType m_Type;
		private IndexSource m_Source;
		private string m_Description = "";
		/// <summary>
		/// Created with the index and exposed without a setter, so the list object itself is never
		/// replaced.
		/// </summary>
		private GXTableIndexAttributes m_Attributes = new GXTableIndexAttributes();

		public override string ToString()
		{
			return Name;
		}

		public int Id
		{
			get { return m_Id; }
			set { m_Id = value; }
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public IndexType Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		public IndexSource Source
		{
			get { return m_Source; }
			set { m_Source = value; }
		}

		public GXTableIndexAttributes Attributes 
		{
			get { return m_Attributes;	}
		}

		public string Description
		{
			get 
			{
				// Uses an explicit description when one is set. Otherwise it borrows the
				// description of the last attribute in the index. For an index on (CustomerId,
				// OrderDate) with no description, it returns the description of OrderDate. It
				// returns "" when the index has no attributes.
				if (m_Description != "") 
					return m_Description;
				else
				{
					if (m_Attributes.Count > 0)
						return m_Attributes[m_Attributes.Count - 1].Attribute.Description;
					else
						return "";
				}
			}
			set { m_Description = value; }
		}
	}

	public sealed class GXTableIndexAttributes : System.Collections.IEnumerable
	{
		System.Collections.ArrayList		m_List = new System.Collections.ArrayList ();

		internal int Add ( GXTableIndexAttribute indexAtt )
		{
			return m_List.Add ( indexAtt );
		}

		public GXTableIndexAttribute this[int index]
		{
			get { return (GXTableIndexAttribute)m_List[index]; }
			set { m_List[index] = value; }
		}

		public int Count
		{
			get { return m_List.Count; }
		}

		public override string ToString ()
		{
			// Example: two entries give "CustomerId (Asc), OrderDate (Desc)"; no entries give "".
			string[] attNames = new string[Count];
			for ( int i = 0; i < Count; i++ )
				attNames[i] = this[i].ToString ();
			return System.String.Join ( ", ", attNames );
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}
	}

	public sealed class GXTableIndexAttribute
	{
		public enum AttributeOrder
		{
			Ascending = 1, 
			/// <summary>
			/// Descending is 0, the default of an unassigned enum field, so a new
			/// GXTableIndexAttribute reports Descending until Order is set.
			/// </summary>
			Descending = 0
		}

		private GXAttribute m_Attribute;
		private AttributeOrder m_Order;

		public GXAttribute Attribute
		{
			get { return m_Attribute; }
			set { m_Attribute = value; }
		}

		public AttributeOrder Order
		{
			get { return m_Order; }
			set { m_Order = value; }
		}

		public override string ToString()
		{
			// Any Order other than Ascending prints as "Desc".
			string order = Order == AttributeOrder.Ascending ? "Asc" : "Desc";
			return string.Format ("{0} ({1})", Attribute.Name, order);
		}
	}
}
