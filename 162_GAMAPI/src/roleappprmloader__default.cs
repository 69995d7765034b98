/*
 * Runs two read-only queries against the role permission tables and copies each fetched row into
 * the caller's buffers. Both queries are keyed by repository, role, application and permission id.
 * getCursors builds the shared statement list once. setParameters binds the same four keys for
 * either query, and getResults fills the four key slots before the columns that depend on the
 * query number.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>The statements of roleappprmloader: 0 the role's permission on the application, 1 its properties.</summary>
	public class roleappprmloader__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Positions matter: a cursor number indexes this array, def and the switch in
			// getResults alike, so the numbers a caller uses must match the order here.
			return new Cursor[] {new ForEachCursor(def[0]), new ForEachCursor(def[1])};
		}

		/// <summary>
		/// Static, so every instance shares one list, and it is built on the first getCursors call.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P000H2", "SELECT [RepId], [RoleId], [AppId], [AppTypePrmId], [RoleAppPrmType], [RoleAppPrmInh], [RoleAppPrmAllItems] FROM [RoleAppPrm] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ? and [AppId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("P000H3", "SELECT [RepId], [RoleId], [AppId], [AppTypePrmId], [RoleAppPrmPropId], [RoleAppPrmPropValue], [RoleAppPrmPropCreDate], [RoleAppPrmPropCreUser], [RoleAppPrmPropUpdDate], [RoleAppPrmPropUpdUser] FROM [RoleAppPrmProp] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ? and [AppId] = ? and [AppTypePrmId] = ? ORDER BY [RepId], [RoleId], [AppId], [AppTypePrmId], [RoleAppPrmPropId]", true, GxErrorMask.GX_NOMASK, false, this, 100, 0, false)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			((int[]) buf[0])[0] = rslt.getInt(1);
			((long[]) buf[1])[0] = rslt.getLong(2);
			((long[]) buf[2])[0] = rslt.getLong(3);
			((long[]) buf[3])[0] = rslt.getLong(4);
			// Both queries start with the same four key columns, so only the trailing ones depend
			// on the cursor. Cursor 0 fills slots 4 to 6 with a string and two flags; cursor 1
			// fills slots 4 to 9.
			switch ( cursor )
			{
				case 0 :
					((string[]) buf[4])[0] = rslt.getVarchar(5);
					((bool[]) buf[5])[0] = rslt.getBool(6);
					((bool[]) buf[6])[0] = rslt.getBool(7);
					return;
				case 1 :
					((string[]) buf[4])[0] = rslt.getVarchar(5);
					((string[]) buf[5])[0] = rslt.getVarchar(6);
					((DateTime[]) buf[6])[0] = rslt.getGXDateTime(7);
					((string[]) buf[7])[0] = rslt.getVarchar(8);
					((DateTime[]) buf[8])[0] = rslt.getGXDateTime(9);
					((string[]) buf[9])[0] = rslt.getVarchar(10);
					return;
			}
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// The first key is bound as int and the other three as long, so parms must hold
			// exactly those boxed types or the unboxing cast throws.
			stmt.SetParameter(1, (int)parms[0]);
			stmt.SetParameter(2, (long)parms[1]);
			stmt.SetParameter(3, (long)parms[2]);
			stmt.SetParameter(4, (long)parms[3]);
		}
	}
}
