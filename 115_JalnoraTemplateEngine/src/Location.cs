/*
 * Maps per-module row numbers onto one global token counter, so a single int recovers both module
 * name and row. Push opens a module at the highest token issued so far, constructors offset rows
 * by that base and raise the counter, and Name and Row scan the pushed bases to undo the offset.
 */
using System.Collections;

namespace Jalnora.TemplateEngine
{
	public struct Location
	{
		public int token; //row
		private int m_Column;
        
        static Location()
		{
			m_map = new Hashtable();
			m_list = new ArrayList();
			m_GlobalCount = 0;
			m_ModuleBase = 0;
		}

		private static Hashtable m_map;
		private static ArrayList m_list;
		private static int m_GlobalCount;
		private static int m_ModuleBase;

		public static void Push ( string name )
		{
			// Removing first keeps Hashtable.Add from throwing when two modules are pushed before
			// any new location raises the counter.
			m_map.Remove( m_GlobalCount );
			m_map.Add( m_GlobalCount,name );
			m_list.Add( m_GlobalCount );
			m_ModuleBase = m_GlobalCount;
		}

		public Location ( int row )
		{
			if ( row < 0 )
				this.token = -1;
			else
			{
				// Example: Push("a"), then row 5 gives token 5; Push("b") sets base 5, and row 3
				// then gives token 8.
				this.token = m_ModuleBase + row;
				if ( m_GlobalCount < this.token ) m_GlobalCount = this.token;
			}
			// A location built from a row alone has column 0.
			m_Column = 0;
		}

		public Location ( int row, int column )
		{
			if ( row < 0 )
				this.token = -1;
			else
			{
				this.token = m_ModuleBase + row;
				if ( m_GlobalCount < this.token ) m_GlobalCount = this.token;
			}

			m_Column = column;
		}

		public override string ToString()
		{
			return this.Name + ": (" + this.Row + ")" ;
		}

		public static bool IsNull ( Location l )
		{
			return l.token == -1;
		}

		public static Location Null
		{
			get
			{
				return new Location( -1 );
			}
		}
        
		public string Name
		{
			get
			{
				int c = 0;
				if ( this.token < 0 )
					return "Internal";

				// Takes the last pushed base strictly below the token; token 8 above finds base 5,
				// so Name is "b" and Row is 3.
				foreach ( int l in m_list )
				{
					if (this.token > l )
					{
						c=l;
					}
				}
								
				return (string)m_map[c];
			}
		}
        
		public int Row
		{
			get
			{
				int c = 0;
				if ( this.token < 0 )
					return 1;

				foreach ( int l in m_list )
				{
					if (this.token > l )
					{
						c=l;
					}
				}
				return this.token - c;
			}
		}

		public int Column
		{
			get
			{
				// A negative column reports as 1.
				if ( m_Column < 0 )
					return 1;
				else
					return m_Column;
			}
		}
	}
}
