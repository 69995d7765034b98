namespace GXKnowledgeBase
{
	/// <summary>
	/// Subtype group loaded from the knowledge base, with its attributes loaded on first access.
	/// </summary>
	public sealed class GXSubtypeGroup : GXObject
	{
		internal GXSubtypeGroup (int model, int id, string name) : base (model, GXClass.SubtypeGroup, id, name)
		{}

		#region Attributes
		private AttriList	m_Attributes;

		///<summary>
		///Returns all attributes in the subtype group, including the foreign key attributes.
		///</summary>
		public AttriList Attributes 
		{ 
			get	
			{
				if ( m_Attributes == null )
				{
					// The list is assigned before LoadStructure runs, so the loader fills it and a
					// reentrant read does not start a second load.
					m_Attributes = new AttriList ();
					// KnowledgeBase.KB.SubtypeGroupLookup.LoadStructure is the method responsible for initializing this field.
					KnowledgeBase.KB.SubtypeGroupLookup.LoadStructure ( this );
				}
				return m_Attributes; 
			}
		}

		/// <summary>
		/// Returns all the primary attributes in the subtype group, excluding the attributes 
		/// that are inherited from its supertype (the foreign key attributes).
		/// </summary>
		public AttriList PrimaryAttributes
		{
			get
			{
				AttriList atts = new AttriList ();
				foreach ( GXAttribute att in this.Attributes )
					if ( att.AttClass != AttributeClass.Inferred )
						atts.Add ( att );
				return atts;
			}
		}

		/// <summary>
		/// Returns all the inferred attributes included in the subtype group, 
		/// excluding the foreign key attributes and the attributes that come
		/// from a Rule of the subtype group base table.
		/// </summary>
		public AttriList InferredAttributes
		{
			get
			{
				AttriList atts = new AttriList ();
				foreach ( GXAttribute att in this.Attributes )
					if ( att.AttClass == AttributeClass.Inferred )
						atts.Add ( att );
				return atts;
			}
		}

		#endregion
	}

	public class GXSubtypeGroupList : GXObjectList
	{
		public new GXSubtypeGroup this[int index] 
		{
			get { return (GXSubtypeGroup) base[index]; }
			set { base[index] = value; }
		}
	}
}
