/*
 * Defines the two read statements of gamgetsecuritypolicy, both with NOLOCK and a single-row
 * fetch, and maps their columns and parameters by position. The definitions are built once into a
 * static array shared by every instance.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>The statements of gamgetsecuritypolicy: 0 the user's policy in the repository, 1 the policy.</summary>
	public class gamgetsecuritypolicy__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {new ForEachCursor(def[0]), new ForEachCursor(def[1])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P_GSP1", "SELECT [UserSecPolId] FROM [UserRepository] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("P_GSP2", "SELECT [SecPolId], [SecPolGUID], [SecPolDsc], [SecPolSesTimeOut], [SecPolPerChgPwd], [SecPolMinLenPwd], [SecPolAmoCharNumPwd], [SecPolAmoHisPwd] FROM [SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = ? and [SecPolId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// The eight columns go to buf[0] to buf[7] in select order, so the buffer list
				// built in gamgetsecuritypolicy.initialize must keep the same order and types.
				case 1 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((short[]) buf[3])[0] = rslt.getShort(4);
					((short[]) buf[4])[0] = rslt.getShort(5);
					((short[]) buf[5])[0] = rslt.getShort(6);
					((short[]) buf[6])[0] = rslt.getShort(7);
					((short[]) buf[7])[0] = rslt.getShort(8);
					return;
			}
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					// UserId binds first as long, then the repository id as int, as in the WHERE
					// clause; parms must hold those exact boxed types or the unboxing casts throw.
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 1 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
			}
		}
	}
}
