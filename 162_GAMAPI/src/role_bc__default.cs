/*
 * Supplies role_bc's five SQL statements on [Role] and moves values between them and role_bc's
 * buffers and parameter arrays. getCursors wraps the definitions as two row-returning cursors and
 * three write cursors, in the index order role_bc executes them. getResults copies a fetched row
 * into the buffers, and setParameters binds the values role_bc passes.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of role_bc on [Role]: 0 the row by key, 1 the same row locked before a write,
	/// 2 insert, 3 update, 4 delete. Parameters bind in the order role_bc passes them.
	/// </summary>
	public class role_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Indexes 0 and 1 are ForEachCursor, so they yield a row. Indexes 2 to 4 are
			// UpdateCursor and yield none.
			return new Cursor[] {new ForEachCursor(def[0]), new ForEachCursor(def[1]), new UpdateCursor(def[2]), new UpdateCursor(def[3]), new UpdateCursor(def[4])};
		}

		/// <summary>
		/// Static, so the first instance builds the definitions and every later instance reuses
		/// them.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("role_bc0", "SELECT [RepId], [RoleId], [RoleGUID], [RoleExtId], [RoleDsc], [RoleSecPolId], [RoleCreDate], [RoleCreUser], [RoleUpdDate], [RoleUpdUser] FROM [Role] WHERE [RepId] = ? AND [RoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("role_bc1", "SELECT [RepId], [RoleId], [RoleGUID], [RoleExtId], [RoleDsc], [RoleSecPolId], [RoleCreDate], [RoleCreUser], [RoleUpdDate], [RoleUpdUser] FROM [Role] WITH (UPDLOCK) WHERE [RepId] = ? AND [RoleId] = ?", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, 1, 0, true)
					,new CursorDef("role_bc2", "INSERT INTO [Role]([RepId], [RoleId], [RoleGUID], [RoleExtId], [RoleDsc], [RoleSecPolId], [RoleCreDate], [RoleCreUser], [RoleUpdDate], [RoleUpdUser]) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("role_bc3", "UPDATE [Role] SET [RoleGUID]=?, [RoleExtId]=?, [RoleDsc]=?, [RoleSecPolId]=?, [RoleCreDate]=?, [RoleCreUser]=?, [RoleUpdDate]=?, [RoleUpdUser]=?  WHERE [RepId] = ? AND [RoleId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("role_bc4", "DELETE FROM [Role]  WHERE [RepId] = ? AND [RoleId] = ?", GxErrorMask.GX_NOMASK)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Only cursors 0 and 1 return rows. Their columns are read by 1-based position in
			// SELECT order into element 0 of each buffer; for example, column 7, RoleCreDate, goes
			// into buf[6].
			if ( cursor > 1 )
			{
				return;
			}
			((int[]) buf[0])[0] = rslt.getInt(1);
			((long[]) buf[1])[0] = rslt.getLong(2);
			((string[]) buf[2])[0] = rslt.getVarchar(3);
			((string[]) buf[3])[0] = rslt.getVarchar(4);
			((string[]) buf[4])[0] = rslt.getVarchar(5);
			((int[]) buf[5])[0] = rslt.getInt(6);
			((DateTime[]) buf[6])[0] = rslt.getGXDateTime(7);
			((string[]) buf[7])[0] = rslt.getVarchar(8);
			((DateTime[]) buf[8])[0] = rslt.getGXDateTime(9);
			((string[]) buf[9])[0] = rslt.getVarchar(10);
		}

		/// <summary>
		/// Placeholders are 1-based, so parms[0] binds to position 1. For cursor 3, RepId is
		/// parms[8] and binds to position 9, after the eight SET values.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// Every statement takes its values in the order of its text.
			for ( int i = 0 ; i < parms.Length ; i++ )
			{
				if ( parms[i] is DateTime )
				{
					stmt.SetParameterDatetime(i+1, (DateTime)parms[i]);
				}
				else if ( parms[i] is string )
				{
					stmt.SetParameter(i+1, (string)parms[i]);
				}
				else if ( parms[i] is bool )
				{
					stmt.SetParameter(i+1, (bool)parms[i]);
				}
				else
				{
					// Both int and long values reach this branch and bind as 64-bit integers. For
					// example, RepId and RoleSecPolId arrive as int and are widened here.
					stmt.SetParameter(i+1, Convert.ToInt64(parms[i]));
				}
			}
		}
	}
}
