/*
 * Holds the five SQL statements that browser_bc runs on the Browser table and moves values between
 * them and its buffers. The cursor list is built on first use and kept in a static field shared by
 * every instance. getResults fills the three row buffers for the two selects, and setParameters
 * binds values by position.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of browser_bc on [Browser]: 0 the row by key, 1 the same row locked before a write,
	/// 2 insert, 3 update, 4 delete. Parameters bind in the order browser_bc passes them.
	/// </summary>
	public class browser_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {new ForEachCursor(def[0]), new ForEachCursor(def[1]), new UpdateCursor(def[2]), new UpdateCursor(def[3]), new UpdateCursor(def[4])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("browser_bc0", "SELECT [BrwId], [BrwDsc], [BrwVer] FROM [Browser] WHERE [BrwId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("browser_bc1", "SELECT [BrwId], [BrwDsc], [BrwVer] FROM [Browser] WITH (UPDLOCK) WHERE [BrwId] = ?", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, 1, 0, true)
					,new CursorDef("browser_bc2", "INSERT INTO [Browser]([BrwId], [BrwDsc], [BrwVer]) VALUES(?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("browser_bc3", "UPDATE [Browser] SET [BrwDsc]=?, [BrwVer]=?  WHERE [BrwId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("browser_bc4", "DELETE FROM [Browser]  WHERE [BrwId] = ?", GxErrorMask.GX_NOMASK)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Only cursors 0 and 1 return rows; their columns land in buf0, buf1 and buf2 in
			// select order, which browser_bc then copies into the SDT.
			if ( cursor > 1 )
			{
				return;
			}
			((short[]) buf[0])[0] = rslt.getShort(1);
			((string[]) buf[1])[0] = rslt.getVarchar(2);
			((string[]) buf[2])[0] = rslt.getVarchar(3);
		}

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
				else
				{
					// Anything else is bound as a 64-bit integer, so the short BrwId goes in as
					// Int64. For the update, {Brwdsc, Brwver, Brwid} binds as parameters 1, 2 and
					// 3, matching the two SET values and the WHERE key.
					stmt.SetParameter(i+1, Convert.ToInt64(parms[i]));
				}
			}
		}
	}
}
