/*
 * Records where a source code group sits for an owning object: its number, column and row, all
 * read from a parsed fact. The instance FromFact overwrites an existing group in place, while the
 * static overload builds a new group for the given owner. Both go through one private parser, so
 * their results match.
 */
using CaldaTro.Debugx.SpcParser;
namespace CaldaTro.Debugx.ObjectModel
{
	public class GXSourceCodeGroup
	{
		#region Members
		GXObject m_owner;
		private int m_number;
		private int m_column;
		private int m_row;
		#endregion

		#region Constructor
		public GXSourceCodeGroup(GXObject owner)
		{
            m_owner = owner;
		}

		~GXSourceCodeGroup()
		{
            m_owner = null;
		}

        #endregion

		#region Properties

		public int Number
		{
			get { return m_number; }
			set { m_number = value; }
		}

		public int Column
		{
			get { return m_column; }
			set { m_column = value; }
		}

		public int Row
		{
			get { return m_row; }
			set { m_row = value; }
		}
		#endregion

		#region Methods

        public void FromFact(Fact b_group_i)
        {
        	GXSourceCodeGroup.FromFactInternal(this, b_group_i);
        }

        public static GXSourceCodeGroup FromFact(Fact b_group_i, GXObject owner)
        {
        	GXSourceCodeGroup l_sourceCodeGroup = new GXSourceCodeGroup(owner);
        	GXSourceCodeGroup.FromFactInternal(l_sourceCodeGroup, b_group_i);
        	return l_sourceCodeGroup;
        }
        #endregion

		#region Internal Methods
		/// <summary>
		/// Expects at least four simple arguments: index 0 is the number, 1 the column and 3 the
		/// row, and index 2 is not read. A non-simple argument makes its cast throw, and any fields
		/// set before that point keep their new values.
		/// </summary>
		private static void FromFactInternal(GXSourceCodeGroup sourceCodeGroup, Fact b_group_i)
		{
            int number = Util.ToNumber(((FactSimpleArgument)b_group_i.Arguments[0]).Value);
            sourceCodeGroup.m_number = number;
            int column = Util.ToNumber(((FactSimpleArgument)b_group_i.Arguments[1]).Value);
            sourceCodeGroup.m_column = column;
            int row = Util.ToNumber(((FactSimpleArgument)b_group_i.Arguments[3]).Value); 
            sourceCodeGroup.m_row = row;       
        }
		#endregion
		
	}
}
