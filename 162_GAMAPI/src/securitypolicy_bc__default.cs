/*
 * Supplies the fourteen statements of securitypolicy_bc and maps values between them and the
 * component's buffers. Cursors 0 to 4 and 8 to 13 are reads; 5, 6 and 7 are the insert, update and
 * delete on [SecurityPolicy]. getResults copies each read's columns into one-slot arrays and,
 * after each nullable column, stores in the next slot whether it was NULL. setParameters reverses
 * this for the writes, sending NULL when a flag is true. Both switch on the cursor number, so the
 * order in getCursors, in def and in the two switches must stay aligned.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of the business component securitypolicy_bc, one per cursor number it runs: the
	/// row reads, the locked read before a write, insert, update, delete and the checks on the
	/// tables it refers to. Parameters bind in the order the component passes them; a null
	/// flag before a value makes that value NULL.
	/// </summary>
	public class securitypolicy_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// The index in this array is the cursor number the component passes. Cursors 5, 6 and
			// 7 are UpdateCursor because they change rows and return none.
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
				,new ForEachCursor(def[4])
				,new UpdateCursor(def[5])
				,new UpdateCursor(def[6])
				,new UpdateCursor(def[7])
				,new ForEachCursor(def[8])
				,new ForEachCursor(def[9])
				,new ForEachCursor(def[10])
				,new ForEachCursor(def[11])
				,new ForEachCursor(def[12])
				,new ForEachCursor(def[13])
			};
		}

		/// <summary>
		/// Static and filled on first use, so all instances share it.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Cursor 0 reads the policy row with UPDLOCK. Cursors 1, 3 and 11 read the same
				// columns without a lock, and 3 and 11 order by the key. Cursor 4 fetches only the
				// key pair. Cursors 2 and 12 check that the repository exists. Cursors 8, 9 and 10
				// each look in [Repository], [UserRepository] or [Role] for a row that points to
				// this policy, and TOP 1 stops at the first one. Cursor 13 reads the localized
				// texts of a literal.
				def = new CursorDef[] {
					new CursorDef("BC00032", "SELECT [SecPolId], [SecPolUpdUser], [SecPolUpdDate], [SecPolGUID], [SecPolSesTimeOut], [SecPolPerChgPwd], [SecPolMinLenPwd], [SecPolAmoCharNumPwd], [SecPolAmoHisPwd], [SecPolDsc], [SecPolCreDate], [SecPolCreUser], [RepId] FROM [SecurityPolicy] WITH (UPDLOCK) WHERE [RepId] = ? and [SecPolId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00033", "SELECT [SecPolId], [SecPolUpdUser], [SecPolUpdDate], [SecPolGUID], [SecPolSesTimeOut], [SecPolPerChgPwd], [SecPolMinLenPwd], [SecPolAmoCharNumPwd], [SecPolAmoHisPwd], [SecPolDsc], [SecPolCreDate], [SecPolCreUser], [RepId] FROM [SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = ? and [SecPolId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00034", "SELECT [RepId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00035", "SELECT [SecPolId], [SecPolUpdUser], [SecPolUpdDate], [SecPolGUID], [SecPolSesTimeOut], [SecPolPerChgPwd], [SecPolMinLenPwd], [SecPolAmoCharNumPwd], [SecPolAmoHisPwd], [SecPolDsc], [SecPolCreDate], [SecPolCreUser], [RepId] FROM [SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = ? and [SecPolId] = ? ORDER BY [RepId], [SecPolId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00036", "SELECT [RepId], [SecPolId] FROM [SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = ? and [SecPolId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00037", "INSERT INTO [SecurityPolicy]([SecPolId], [SecPolUpdUser], [SecPolUpdDate], [SecPolGUID], [SecPolSesTimeOut], [SecPolPerChgPwd], [SecPolMinLenPwd], [SecPolAmoCharNumPwd], [SecPolAmoHisPwd], [SecPolDsc], [SecPolCreDate], [SecPolCreUser], [RepId]) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC00038", "UPDATE [SecurityPolicy] SET [SecPolUpdUser]=?, [SecPolUpdDate]=?, [SecPolGUID]=?, [SecPolSesTimeOut]=?, [SecPolPerChgPwd]=?, [SecPolMinLenPwd]=?, [SecPolAmoCharNumPwd]=?, [SecPolAmoHisPwd]=?, [SecPolDsc]=?, [SecPolCreDate]=?, [SecPolCreUser]=?  WHERE [RepId] = ? AND [SecPolId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC00039", "DELETE FROM [SecurityPolicy]  WHERE [RepId] = ? AND [SecPolId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000310", "SELECT TOP 1 [RepId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ? and [RepDefSecPolId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000311", "SELECT TOP 1 [UserId], [RepId] FROM [UserRepository] WITH (NOLOCK) WHERE [RepId] = ? and [UserSecPolId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000312", "SELECT TOP 1 [RepId], [RoleId] FROM [Role] WITH (NOLOCK) WHERE [RepId] = ? and [RoleSecPolId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000313", "SELECT [SecPolId], [SecPolUpdUser], [SecPolUpdDate], [SecPolGUID], [SecPolSesTimeOut], [SecPolPerChgPwd], [SecPolMinLenPwd], [SecPolAmoCharNumPwd], [SecPolAmoHisPwd], [SecPolDsc], [SecPolCreDate], [SecPolCreUser], [RepId] FROM [SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = ? and [SecPolId] = ? ORDER BY [RepId], [SecPolId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000314", "SELECT [RepId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000315", "SELECT [Literal], [LanguageId], [LiteralLocalized] FROM [LiteralLocalization] WITH (NOLOCK) WHERE [Literal] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// The full-row reads 0, 1, 3 and 11 share one layout of 17 slots: the 13 columns plus
			// four null flags, placed right after columns 2, 3, 11 and 12.
			switch ( cursor )
			{
				// Slots: 0 id, 1 update user, 2 its flag, 3 update date, 4 its flag, 5 GUID, 6 to
				// 10 the five short settings, 11 description, 12 creation date, 13 its flag, 14
				// creation user, 15 its flag, 16 repository. For example, a row whose
				// [SecPolUpdUser] is NULL puts true in slot 2.
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((short[]) buf[6])[0] = rslt.getShort(5);
					((short[]) buf[7])[0] = rslt.getShort(6);
					((short[]) buf[8])[0] = rslt.getShort(7);
					((short[]) buf[9])[0] = rslt.getShort(8);
					((short[]) buf[10])[0] = rslt.getShort(9);
					((string[]) buf[11])[0] = rslt.getVarchar(10);
					((DateTime[]) buf[12])[0] = rslt.getGXDateTime(11);
					((bool[]) buf[13])[0] = rslt.wasNull(11);
					((string[]) buf[14])[0] = rslt.getVarchar(12);
					((bool[]) buf[15])[0] = rslt.wasNull(12);
					((int[]) buf[16])[0] = rslt.getInt(13);
					return;
				case 1 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((short[]) buf[6])[0] = rslt.getShort(5);
					((short[]) buf[7])[0] = rslt.getShort(6);
					((short[]) buf[8])[0] = rslt.getShort(7);
					((short[]) buf[9])[0] = rslt.getShort(8);
					((short[]) buf[10])[0] = rslt.getShort(9);
					((string[]) buf[11])[0] = rslt.getVarchar(10);
					((DateTime[]) buf[12])[0] = rslt.getGXDateTime(11);
					((bool[]) buf[13])[0] = rslt.wasNull(11);
					((string[]) buf[14])[0] = rslt.getVarchar(12);
					((bool[]) buf[15])[0] = rslt.wasNull(12);
					((int[]) buf[16])[0] = rslt.getInt(13);
					return;
				case 2 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				case 3 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((short[]) buf[6])[0] = rslt.getShort(5);
					((short[]) buf[7])[0] = rslt.getShort(6);
					((short[]) buf[8])[0] = rslt.getShort(7);
					((short[]) buf[9])[0] = rslt.getShort(8);
					((short[]) buf[10])[0] = rslt.getShort(9);
					((string[]) buf[11])[0] = rslt.getVarchar(10);
					((DateTime[]) buf[12])[0] = rslt.getGXDateTime(11);
					((bool[]) buf[13])[0] = rslt.wasNull(11);
					((string[]) buf[14])[0] = rslt.getVarchar(12);
					((bool[]) buf[15])[0] = rslt.wasNull(12);
					((int[]) buf[16])[0] = rslt.getInt(13);
					return;
				// The key pair, both ints, in SELECT order.
				case 4 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					return;
				case 8 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// Column order follows the SELECT: [UserId] comes first and is read as long, then
				// [RepId].
				case 9 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					return;
				// Here [RepId] comes first and [RoleId] second, read as long.
				case 10 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					return;
				case 11 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((short[]) buf[6])[0] = rslt.getShort(5);
					((short[]) buf[7])[0] = rslt.getShort(6);
					((short[]) buf[8])[0] = rslt.getShort(7);
					((short[]) buf[9])[0] = rslt.getShort(8);
					((short[]) buf[10])[0] = rslt.getShort(9);
					((string[]) buf[11])[0] = rslt.getVarchar(10);
					((DateTime[]) buf[12])[0] = rslt.getGXDateTime(11);
					((bool[]) buf[13])[0] = rslt.wasNull(11);
					((string[]) buf[14])[0] = rslt.getVarchar(12);
					((bool[]) buf[15])[0] = rslt.wasNull(12);
					((int[]) buf[16])[0] = rslt.getInt(13);
					return;
				case 12 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// Three strings: the literal, its language id and the localized text.
				case 13 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
			}
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// Every read keyed by policy binds repository first and policy id second, matching the
			// order of its WHERE.
			switch ( cursor )
			{
				case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 1 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				// Cursors 2 and 12 bind only the repository id.
				case 2 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 3 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 4 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				// For the insert, parms has the same 17-slot layout that getResults fills, with
				// each flag before its value, and the positions follow the INSERT column list. For
				// example, parms[1] = true binds NULL at position 2 and parms[2] is not read.
				case 5 :
					stmt.SetParameter(1, (int)parms[0]);
					if ( (bool)parms[1] )
					{
						stmt.setNull( 2 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(2, (string)parms[2]);
					}
					if ( (bool)parms[3] )
					{
						// Every NULL is bound with SqlDbType.VarChar, for dates as well as
						// strings.
						stmt.setNull( 3 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(3, (DateTime)parms[4]);
					}
					stmt.SetParameter(4, (string)parms[5]);
					stmt.SetParameter(5, (short)parms[6]);
					stmt.SetParameter(6, (short)parms[7]);
					stmt.SetParameter(7, (short)parms[8]);
					stmt.SetParameter(8, (short)parms[9]);
					stmt.SetParameter(9, (short)parms[10]);
					stmt.SetParameter(10, (string)parms[11]);
					if ( (bool)parms[12] )
					{
						stmt.setNull( 11 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(11, (DateTime)parms[13]);
					}
					if ( (bool)parms[14] )
					{
						stmt.setNull( 12 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(12, (string)parms[15]);
					}
					stmt.SetParameter(13, (int)parms[16]);
					return;
				// For the update the flagged columns come first and the key moves to the end for
				// the WHERE, so parms[15] is the repository and parms[16] the policy id. Neither
				// key column is in the SET list, so this statement never changes the key.
				case 6 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(2, (DateTime)parms[3]);
					}
					stmt.SetParameter(3, (string)parms[4]);
					stmt.SetParameter(4, (short)parms[5]);
					stmt.SetParameter(5, (short)parms[6]);
					stmt.SetParameter(6, (short)parms[7]);
					stmt.SetParameter(7, (short)parms[8]);
					stmt.SetParameter(8, (short)parms[9]);
					stmt.SetParameter(9, (string)parms[10]);
					if ( (bool)parms[11] )
					{
						stmt.setNull( 10 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(10, (DateTime)parms[12]);
					}
					if ( (bool)parms[13] )
					{
						stmt.setNull( 11 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(11, (string)parms[14]);
					}
					stmt.SetParameter(12, (int)parms[15]);
					stmt.SetParameter(13, (int)parms[16]);
					return;
				// The delete binds only the two key parts.
				case 7 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				// Reference checks 8, 9 and 10 bind the repository and then the policy id, which
				// is compared with each table's own policy column.
				case 8 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 9 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 10 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 11 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 12 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				// Cursor 13 is the only statement keyed by a string.
				case 13 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
			}
		}
	}
}
