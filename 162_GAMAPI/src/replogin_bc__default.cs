/*
 * Provides replogin_bc's SQL Server statements for a repository login in RepLogin and for the
 * server lines under it in RepLoginSrv, and converts values between those statements and the
 * component's object arrays. A login is keyed by RepId and LogUser, and a server line adds
 * LogSrvCon to that key. getCursors first fills the shared statement table and wraps each entry.
 * The component then binds arguments through setParameters and, for reads, copies each fetched row
 * out through getResults. All three methods index by the same cursor number, so an entry added or
 * moved in one must be matched in the others.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// SQL helper of replogin_bc, the business component of a repository's login (RepLogin, with its
	/// server lines RepLoginSrv): its cursors in the order replogin_bc numbers them (the locked and
	/// plain reads of both levels, the repository check, the load with the repository's GUID, the
	/// existence checks, insert, update and delete of both levels).
	/// </summary>
	public class replogin_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Array position is the cursor number. Reads are ForEachCursor, while the writes at 7, 8
		/// and 9 (RepLogin) and 14 and 15 (RepLoginSrv) are UpdateCursor; these return no rows and
		/// have no case in getResults. There is no UPDATE entry for RepLoginSrv, so its statements
		/// only insert or delete a server line.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
				,new ForEachCursor(def[4])
				,new ForEachCursor(def[5])
				,new ForEachCursor(def[6])
				,new UpdateCursor(def[7])
				,new UpdateCursor(def[8])
				,new UpdateCursor(def[9])
				,new ForEachCursor(def[10])
				,new ForEachCursor(def[11])
				,new ForEachCursor(def[12])
				,new ForEachCursor(def[13])
				,new UpdateCursor(def[14])
				,new UpdateCursor(def[15])
				,new ForEachCursor(def[16])
			};
		}

		/// <summary>
		/// Static, so one statement table is shared by every instance and built by the first
		/// cursorDefinitions call that finds it null.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// UPDLOCK marks the reads that precede a write and holds other writers off the row
				// until the transaction ends; NOLOCK reads take no shared locks. Cursors 5 and 11
				// use an INNER JOIN to Repository on RepId, so they skip a login whose repository
				// row is missing and add RepGUID as the fourth column.
				def = new CursorDef[] {
					new CursorDef("BC000N2", "SELECT [LogUser], [LogSrvCon], [RepId] FROM [RepLoginSrv] WITH (UPDLOCK) WHERE [RepId] = ? and [LogUser] = ? and [LogSrvCon] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000N3", "SELECT [LogUser], [LogSrvCon], [RepId] FROM [RepLoginSrv] WITH (NOLOCK) WHERE [RepId] = ? and [LogUser] = ? and [LogSrvCon] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000N4", "SELECT [LogUser], [LogUpdUser], [LogUpdDate], [LogPwd], [LogKey], [LogSrvSpecify], [LogName], [LogChaExpire], [LogChaSrv], [LogChaDate], [LogCha], [LogCreDate], [LogCreUser], [RepId] FROM [RepLogin] WITH (UPDLOCK) WHERE [RepId] = ? and [LogUser] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000N5", "SELECT [LogUser], [LogUpdUser], [LogUpdDate], [LogPwd], [LogKey], [LogSrvSpecify], [LogName], [LogChaExpire], [LogChaSrv], [LogChaDate], [LogCha], [LogCreDate], [LogCreUser], [RepId] FROM [RepLogin] WITH (NOLOCK) WHERE [RepId] = ? and [LogUser] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000N6", "SELECT [RepGUID] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000N7", "SELECT TM1.[LogUser], TM1.[LogUpdUser], TM1.[LogUpdDate], T2.[RepGUID], TM1.[LogPwd], TM1.[LogKey], TM1.[LogSrvSpecify], TM1.[LogName], TM1.[LogChaExpire], TM1.[LogChaSrv], TM1.[LogChaDate], TM1.[LogCha], TM1.[LogCreDate], TM1.[LogCreUser], TM1.[RepId] FROM ([RepLogin] TM1 WITH (NOLOCK) INNER JOIN [Repository] T2 WITH (NOLOCK) ON T2.[RepId] = TM1.[RepId]) WHERE TM1.[RepId] = ? and TM1.[LogUser] = ? ORDER BY TM1.[RepId], TM1.[LogUser]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000N8", "SELECT [RepId], [LogUser] FROM [RepLogin] WITH (NOLOCK) WHERE [RepId] = ? and [LogUser] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000N9", "INSERT INTO [RepLogin]([LogUser], [LogUpdUser], [LogUpdDate], [LogPwd], [LogKey], [LogSrvSpecify], [LogName], [LogChaExpire], [LogChaSrv], [LogChaDate], [LogCha], [LogCreDate], [LogCreUser], [RepId]) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000N10", "UPDATE [RepLogin] SET [LogUpdUser]=?, [LogUpdDate]=?, [LogPwd]=?, [LogKey]=?, [LogSrvSpecify]=?, [LogName]=?, [LogChaExpire]=?, [LogChaSrv]=?, [LogChaDate]=?, [LogCha]=?, [LogCreDate]=?, [LogCreUser]=?  WHERE [RepId] = ? AND [LogUser] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000N11", "DELETE FROM [RepLogin]  WHERE [RepId] = ? AND [LogUser] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000N12", "SELECT [RepGUID] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000N13", "SELECT TM1.[LogUser], TM1.[LogUpdUser], TM1.[LogUpdDate], T2.[RepGUID], TM1.[LogPwd], TM1.[LogKey], TM1.[LogSrvSpecify], TM1.[LogName], TM1.[LogChaExpire], TM1.[LogChaSrv], TM1.[LogChaDate], TM1.[LogCha], TM1.[LogCreDate], TM1.[LogCreUser], TM1.[RepId] FROM ([RepLogin] TM1 WITH (NOLOCK) INNER JOIN [Repository] T2 WITH (NOLOCK) ON T2.[RepId] = TM1.[RepId]) WHERE TM1.[RepId] = ? and TM1.[LogUser] = ? ORDER BY TM1.[RepId], TM1.[LogUser]", true, GxErrorMask.GX_NOMASK, false, this, 100, 0, false)
					,new CursorDef("BC000N14", "SELECT [LogUser], [LogSrvCon], [RepId] FROM [RepLoginSrv] WITH (NOLOCK) WHERE [RepId] = ? and [LogUser] = ? and [LogSrvCon] = ? ORDER BY [RepId], [LogUser], [LogSrvCon]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000N15", "SELECT [RepId], [LogUser], [LogSrvCon] FROM [RepLoginSrv] WITH (NOLOCK) WHERE [RepId] = ? and [LogUser] = ? and [LogSrvCon] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000N16", "INSERT INTO [RepLoginSrv]([LogUser], [LogSrvCon], [RepId]) VALUES(?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000N17", "DELETE FROM [RepLoginSrv]  WHERE [RepId] = ? AND [LogUser] = ? AND [LogSrvCon] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000N18", "SELECT [LogUser], [LogSrvCon], [RepId] FROM [RepLoginSrv] WITH (NOLOCK) WHERE [RepId] = ? and [LogUser] = ? ORDER BY [RepId], [LogUser], [LogSrvCon]", true, GxErrorMask.GX_NOMASK, false, this, 100, 0, false)
				};
			}
		}

		/// <summary>
		/// Writes each column of the current row into slot 0 of its buf array, by 1-based column
		/// position, and follows each nullable column with a slot holding rslt.wasNull for it.
		/// LogPwd and LogKey are read as strings with no flag, and LogChaExpire is read as a short,
		/// so its buffer must be a short[].
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Server-line layout: LogUser, LogSrvCon, then RepId. Cases 1, 12 and 16 read the
				// same columns into the same slots.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					return;
				case 1 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					return;
				// Fourteen columns fill 21 slots, seven of them null flags: UpdUser and UpdDate at
				// 2 and 4, then LogChaSrv, LogChaDate, LogCha, CreDate and CreUser at 11, 13, 15,
				// 17 and 19. That leaves RepId, column 14, in buf[20]. Case 3 uses the same
				// layout.
				case 2 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((bool[]) buf[7])[0] = rslt.getBool(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((short[]) buf[9])[0] = rslt.getShort(8);
					((string[]) buf[10])[0] = rslt.getVarchar(9);
					((bool[]) buf[11])[0] = rslt.wasNull(9);
					((DateTime[]) buf[12])[0] = rslt.getGXDateTime(10);
					((bool[]) buf[13])[0] = rslt.wasNull(10);
					((string[]) buf[14])[0] = rslt.getVarchar(11);
					((bool[]) buf[15])[0] = rslt.wasNull(11);
					((DateTime[]) buf[16])[0] = rslt.getGXDateTime(12);
					((bool[]) buf[17])[0] = rslt.wasNull(12);
					((string[]) buf[18])[0] = rslt.getVarchar(13);
					((bool[]) buf[19])[0] = rslt.wasNull(13);
					((int[]) buf[20])[0] = rslt.getInt(14);
					return;
				case 3 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((bool[]) buf[7])[0] = rslt.getBool(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((short[]) buf[9])[0] = rslt.getShort(8);
					((string[]) buf[10])[0] = rslt.getVarchar(9);
					((bool[]) buf[11])[0] = rslt.wasNull(9);
					((DateTime[]) buf[12])[0] = rslt.getGXDateTime(10);
					((bool[]) buf[13])[0] = rslt.wasNull(10);
					((string[]) buf[14])[0] = rslt.getVarchar(11);
					((bool[]) buf[15])[0] = rslt.wasNull(11);
					((DateTime[]) buf[16])[0] = rslt.getGXDateTime(12);
					((bool[]) buf[17])[0] = rslt.wasNull(12);
					((string[]) buf[18])[0] = rslt.getVarchar(13);
					((bool[]) buf[19])[0] = rslt.wasNull(13);
					((int[]) buf[20])[0] = rslt.getInt(14);
					return;
				// Only the repository's RepGUID comes back, and a fetched row also shows that the
				// RepId exists.
				case 4 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					return;
				// The joined read puts RepGUID at column 4, in buf[5], so every later value sits
				// one slot to the right of its place in case 2. For example, LogSrvSpecify is
				// buf[8] here but buf[7] there, and RepId ends in buf[21]. Case 11 shares this
				// layout.
				case 5 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((bool[]) buf[8])[0] = rslt.getBool(7);
					((string[]) buf[9])[0] = rslt.getVarchar(8);
					((short[]) buf[10])[0] = rslt.getShort(9);
					((string[]) buf[11])[0] = rslt.getVarchar(10);
					((bool[]) buf[12])[0] = rslt.wasNull(10);
					((DateTime[]) buf[13])[0] = rslt.getGXDateTime(11);
					((bool[]) buf[14])[0] = rslt.wasNull(11);
					((string[]) buf[15])[0] = rslt.getVarchar(12);
					((bool[]) buf[16])[0] = rslt.wasNull(12);
					((DateTime[]) buf[17])[0] = rslt.getGXDateTime(13);
					((bool[]) buf[18])[0] = rslt.wasNull(13);
					((string[]) buf[19])[0] = rslt.getVarchar(14);
					((bool[]) buf[20])[0] = rslt.wasNull(14);
					((int[]) buf[21])[0] = rslt.getInt(15);
					return;
				// The login existence read returns its key in the order RepId, LogUser.
				case 6 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					return;
				// Same statement and layout as cursor 4, under its own number.
				case 10 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					return;
				case 11 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((bool[]) buf[8])[0] = rslt.getBool(7);
					((string[]) buf[9])[0] = rslt.getVarchar(8);
					((short[]) buf[10])[0] = rslt.getShort(9);
					((string[]) buf[11])[0] = rslt.getVarchar(10);
					((bool[]) buf[12])[0] = rslt.wasNull(10);
					((DateTime[]) buf[13])[0] = rslt.getGXDateTime(11);
					((bool[]) buf[14])[0] = rslt.wasNull(11);
					((string[]) buf[15])[0] = rslt.getVarchar(12);
					((bool[]) buf[16])[0] = rslt.wasNull(12);
					((DateTime[]) buf[17])[0] = rslt.getGXDateTime(13);
					((bool[]) buf[18])[0] = rslt.wasNull(13);
					((string[]) buf[19])[0] = rslt.getVarchar(14);
					((bool[]) buf[20])[0] = rslt.wasNull(14);
					((int[]) buf[21])[0] = rslt.getInt(15);
					return;
				case 12 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					return;
				// The server-line existence read returns the key in SELECT order with RepId first,
				// unlike cases 0, 1, 12 and 16, which put RepId last.
				case 13 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
				// Brings every server line of one login, ordered by LogSrvCon. Each call
				// overwrites slot 0 of the same buffers, so values must be taken before the next
				// row is fetched.
				case 16 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					return;
			}
		}

		/// <summary>
		/// Binds parms to the 1-based placeholders through exact unboxing casts, so each key and
		/// value must arrive boxed as the type named here. A nullable value comes as a flag
		/// followed by the value; a true flag binds NULL and leaves the value slot unread. Date
		/// columns are nulled as SqlDbType.DateTime and text columns as VarChar.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
				// The server-line key binds in WHERE order: RepId as int, then LogUser and
				// LogSrvCon. Cursors 1, 12, 13 and 15 bind the same way.
				case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				case 1 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				case 2 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 3 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 4 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 5 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 6 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// Twenty-one parms fill fourteen placeholders, with flags at indexes 1, 3, 10, 12,
				// 14, 16 and 18. So LogPwd at parms[5] binds to placeholder 4, LogChaExpire at
				// parms[9] binds to 8 as a short, and RepId at parms[20] binds to 14.
				case 7 :
					stmt.SetParameter(1, (string)parms[0]);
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
						stmt.setNull( 3 , System.Data.SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameterDatetime(3, (DateTime)parms[4]);
					}
					stmt.SetParameter(4, (string)parms[5]);
					stmt.SetParameter(5, (string)parms[6]);
					stmt.SetParameter(6, (bool)parms[7]);
					stmt.SetParameter(7, (string)parms[8]);
					stmt.SetParameter(8, (short)parms[9]);
					if ( (bool)parms[10] )
					{
						stmt.setNull( 9 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(9, (string)parms[11]);
					}
					if ( (bool)parms[12] )
					{
						stmt.setNull( 10 , System.Data.SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameterDatetime(10, (DateTime)parms[13]);
					}
					if ( (bool)parms[14] )
					{
						stmt.setNull( 11 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(11, (string)parms[15]);
					}
					if ( (bool)parms[16] )
					{
						stmt.setNull( 12 , System.Data.SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameterDatetime(12, (DateTime)parms[17]);
					}
					if ( (bool)parms[18] )
					{
						stmt.setNull( 13 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(13, (string)parms[19]);
					}
					stmt.SetParameter(14, (int)parms[20]);
					return;
				// The UPDATE sets twelve columns before its WHERE, so RepId at parms[19] and
				// LogUser at parms[20] bind to placeholders 13 and 14. The flags sit at 0, 2, 9,
				// 11, 13, 15 and 17. The SET list includes LogCreDate and LogCreUser, so whatever
				// values are passed for them replace the stored ones.
				case 8 :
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
						stmt.setNull( 2 , System.Data.SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameterDatetime(2, (DateTime)parms[3]);
					}
					stmt.SetParameter(3, (string)parms[4]);
					stmt.SetParameter(4, (string)parms[5]);
					stmt.SetParameter(5, (bool)parms[6]);
					stmt.SetParameter(6, (string)parms[7]);
					stmt.SetParameter(7, (short)parms[8]);
					if ( (bool)parms[9] )
					{
						stmt.setNull( 8 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(8, (string)parms[10]);
					}
					if ( (bool)parms[11] )
					{
						stmt.setNull( 9 , System.Data.SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameterDatetime(9, (DateTime)parms[12]);
					}
					if ( (bool)parms[13] )
					{
						stmt.setNull( 10 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(10, (string)parms[14]);
					}
					if ( (bool)parms[15] )
					{
						stmt.setNull( 11 , System.Data.SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameterDatetime(11, (DateTime)parms[16]);
					}
					if ( (bool)parms[17] )
					{
						stmt.setNull( 12 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(12, (string)parms[18]);
					}
					stmt.SetParameter(13, (int)parms[19]);
					stmt.SetParameter(14, (string)parms[20]);
					return;
				case 9 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// The RepGUID lookup binds only RepId.
				case 10 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 11 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 12 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				case 13 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				// The INSERT lists RepId last, so a server line binds LogUser, LogSrvCon and then
				// RepId, unlike the reads and the delete at cursor 15, which bind RepId first.
				case 14 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					return;
				case 15 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				// Only RepId and LogUser are bound, so every server line of that login matches.
				case 16 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
			}
		}
	}
}
