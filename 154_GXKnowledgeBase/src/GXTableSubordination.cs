using System;

namespace GXKnowledgeBase
{
	/// <summary>
	/// Subordination rule between a superordinated table and a subordinated table, with the
	/// attribute pairs that link them.
	/// </summary>
	public sealed class GXTableSubordination
	{
		private GXTable m_SuperordinatedTable;
		private GXTable m_SubordinatedTable;
		private GXSubordinationAttributes m_SubordinationAttributes;
		private GXSubtypeGroup m_SubtypeGroup;
		/// <summary>
		/// A separate flag is needed because a null SubtypeGroup is a valid loaded result and
		/// cannot mark the group as loaded.
		/// </summary>
		private bool m_SubtypeGroupLoaded;

		#region Constructor

		internal GXTableSubordination ( GXTable superTable, GXTable subTable )
		{
			m_SuperordinatedTable = superTable;
			m_SubordinatedTable = subTable;
			m_SubordinationAttributes = new GXSubordinationAttributes ();
			m_SubtypeGroupLoaded = false;
		}

		#endregion

		#region Properties

		public GXTable SuperordinatedTable
		{
			get { return m_SuperordinatedTable; }
			set { m_SuperordinatedTable = value; }
		}

		public GXTable SubordinatedTable
		{
			get { return m_SubordinatedTable; }
			set { m_SubordinatedTable = value; }
		}

		public GXSubordinationAttributes SubordinationAttributes
		{
			get { return m_SubordinationAttributes; }
		}

		public bool IsSubtypeBased ()
		{
			// Verify if all the foreign key attributes are somehow related to the superordinated table attributes (different id).
			foreach ( GXSubordinationAttribute subAtt in SubordinationAttributes )
				if ( !subAtt.IsSameAttribute() )
					// There must be a Subordination relation based on a Subtype Group.
					return true;
			// The Subordination relation is directly based on attributes.
			return false;
		}

		/// <summary>
		/// Expresses an identification relationship between the subordinate table and 
		/// a subtype of the superordinated table.
		/// </summary>
		public GXSubtypeGroup SubtypeGroup
		{
			get 
			{
				if ( !m_SubtypeGroupLoaded )
				{
					// The flag is set before the lookup, so a lookup that throws is not retried
					// and the group stays null.
					m_SubtypeGroupLoaded = true;
					if ( this.IsSubtypeBased () )
						m_SubtypeGroup = KnowledgeBase.KB.SubtypeGroupLookup.GetGroupWithPrimaryKey ( this.SubordinationAttributes.GetSubordinated () );
				}
				return m_SubtypeGroup;
			}
		}

		#endregion

		#region Overrides

		public override string ToString ()
		{
			return string.Format ( "[{0} ({1})] {2}", this.SubordinatedTable.Name.ToUpper(), this.SuperordinatedTable.Name.ToUpper(), this.SubordinationAttributes.ToString () );
		}

		public override bool Equals ( object obj )
		{
			// Compares the two tables and the attribute set; using "is" lets any
			// GXTableSubordination match.
			if ( obj != null && obj is GXTableSubordination )
			{
				GXTableSubordination subordination = (GXTableSubordination) obj;
				return (
					(this.SuperordinatedTable.Equals ( subordination.SuperordinatedTable )) &&
					(this.SubordinatedTable.Equals ( subordination.SubordinatedTable )) &&
					(this.SubordinationAttributes.Equals ( subordination.SubordinationAttributes ))
					);
			}
			else
				return false;
		}

		public override int GetHashCode ()
		{
			// Combines the same three parts that Equals compares, so equal subordinations hash
			// alike.
			return SuperordinatedTable.GetHashCode () ^ SubordinatedTable.GetHashCode () ^ SubordinationAttributes.GetHashCode ();
		}

		#endregion
	}
}
