/*
 * Gives the data layer the SQL text of each statement and moves values between the component's
 * buffers and those statements. getCursors builds a cursor array whose position is the cursor
 * number. getResults copies a fetched row into buf, and setParameters binds parms to the
 * placeholders; both dispatch on that same number. The texts are built once into a static array
 * shared by every instance. Application and ApplicationProperties reads come in pairs: UPDLOCK
 * keeps an update lock on the row until the transaction ends, while NOLOCK takes no shared locks
 * and can see uncommitted changes.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of the business component application_bc, one per cursor number it runs: the
	/// row reads, the locked read before a write, insert, update, delete and the checks on the
	/// tables it refers to. Parameters bind in the order the component passes them; a null
	/// flag before a value makes that value NULL.
	/// </summary>
	public class application_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Returns a new cursor array on every call, built over the shared definitions. Statements
		/// that return rows get a ForEachCursor and writes get an UpdateCursor, so positions 8, 9,
		/// 10, 16, 17 and 18 are the writes. A position must stay equal to its index in def and to
		/// the case numbers below, because the three are matched only by number.
		/// </summary>
		public ICursor[] getCursors( )
		{
			// Must run before the array is built, since def is null until the first call.
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
				,new ForEachCursor(def[4])
				,new ForEachCursor(def[5])
				,new ForEachCursor(def[6])
				,new ForEachCursor(def[7])
				,new UpdateCursor(def[8])
				,new UpdateCursor(def[9])
				,new UpdateCursor(def[10])
				,new ForEachCursor(def[11])
				,new ForEachCursor(def[12])
				,new ForEachCursor(def[13])
				,new ForEachCursor(def[14])
				,new ForEachCursor(def[15])
				,new UpdateCursor(def[16])
				,new UpdateCursor(def[17])
				,new UpdateCursor(def[18])
				,new ForEachCursor(def[19])
				,new ForEachCursor(def[20])
			};
		}

		/// <summary>
		/// Static, so the first instance that asks fills it and every instance reuses it; it holds
		/// statement text and settings, never row data.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Builds the definitions only once; later calls leave the first array in place.
			if ( def == null )
			{
				// Entry order is the cursor number. 0-1 read one property and 2-3 one Application
				// row, each with and without a lock; 4 checks the AppType, 5 and 13 read the row
				// in key order, 6 looks for a GUID and version clash, and 7 checks the row exists.
				// 8-10 insert, update and delete it, and 11-12 look for referencing rows. 14-15
				// read and check a property, 16-18 write it, 19 lists all properties of an
				// application, and 20 reads a literal's localized texts.
				def = new CursorDef[] {
					new CursorDef("BC000Q2", "SELECT [AppId], [AppPropId], [AppPropValue], [RepId] FROM [ApplicationProperties] WITH (UPDLOCK) WHERE [RepId] = ? and [AppId] = ? and [AppPropId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Q3", "SELECT [AppId], [AppPropId], [AppPropValue], [RepId] FROM [ApplicationProperties] WITH (NOLOCK) WHERE [RepId] = ? and [AppId] = ? and [AppPropId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Q4", "SELECT [AppId], [AppUpdUser], [AppUpdDate], [AppGUID], [AppName], [AppVer], [AppDsc], [AppCmpName], [AppParAppId], [AppCreDate], [AppCreUser], [RepId], [AppTypeId] FROM [Application] WITH (UPDLOCK) WHERE [RepId] = ? and [AppId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Q5", "SELECT [AppId], [AppUpdUser], [AppUpdDate], [AppGUID], [AppName], [AppVer], [AppDsc], [AppCmpName], [AppParAppId], [AppCreDate], [AppCreUser], [RepId], [AppTypeId] FROM [Application] WITH (NOLOCK) WHERE [RepId] = ? and [AppId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Q6", "SELECT [RepId] FROM [AppType] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Q7", "SELECT [AppId], [AppUpdUser], [AppUpdDate], [AppGUID], [AppName], [AppVer], [AppDsc], [AppCmpName], [AppParAppId], [AppCreDate], [AppCreUser], [RepId], [AppTypeId] FROM [Application] WITH (NOLOCK) WHERE [RepId] = ? and [AppId] = ? ORDER BY [RepId], [AppId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Q8", "SELECT [RepId] FROM [APPLICATION] WITH (NOLOCK) WHERE [RepId] = ? and [AppGUID] = ? and [AppVer] = ? AND NOT ([AppId] = ?)", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Q9", "SELECT [RepId], [AppId] FROM [APPLICATION] WITH (NOLOCK) WHERE [RepId] = ? and [AppId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("application_bc__default8", "INSERT INTO [Application]([AppId], [AppUpdUser], [AppUpdDate], [AppGUID], [AppName], [AppVer], [AppDsc], [AppCmpName], [AppParAppId], [AppCreDate], [AppCreUser], [RepId], [AppTypeId]) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("application_bc__default9", "UPDATE [Application] SET [AppUpdUser]=?, [AppUpdDate]=?, [AppGUID]=?, [AppName]=?, [AppVer]=?, [AppDsc]=?, [AppCmpName]=?, [AppParAppId]=?, [AppCreDate]=?, [AppCreUser]=?, [AppTypeId]=?  WHERE [RepId] = ? AND [AppId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("application_bc__default10", "DELETE FROM [APPLICATION]  WHERE [RepId] = ? AND [AppId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000Q13", "SELECT TOP 1 [RepId], [AppRoleAppId], [AppRoleRoleId] FROM [APPLICATIONROLE] WITH (NOLOCK) WHERE [RepId] = ? and [AppRoleAppId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Q14", "SELECT TOP 1 [RepId], [RoleId], [AppId], [AppTypePrmId] FROM [RoleAppPrm] WITH (NOLOCK) WHERE [RepId] = ? and [AppId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Q15", "SELECT [AppId], [AppUpdUser], [AppUpdDate], [AppGUID], [AppName], [AppVer], [AppDsc], [AppCmpName], [AppParAppId], [AppCreDate], [AppCreUser], [RepId], [AppTypeId] FROM [Application] WITH (NOLOCK) WHERE [RepId] = ? and [AppId] = ? ORDER BY [RepId], [AppId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Q16", "SELECT [AppId], [AppPropId], [AppPropValue], [RepId] FROM [ApplicationProperties] WITH (NOLOCK) WHERE [RepId] = ? and [AppId] = ? and [AppPropId] = ? ORDER BY [RepId], [AppId], [AppPropId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Q17", "SELECT [RepId], [AppId], [AppPropId] FROM [ApplicationProperties] WITH (NOLOCK) WHERE [RepId] = ? and [AppId] = ? and [AppPropId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("application_bc__default16", "INSERT INTO [ApplicationProperties]([AppId], [AppPropId], [AppPropValue], [RepId]) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("application_bc__default17", "UPDATE [ApplicationProperties] SET [AppPropValue]=?  WHERE [RepId] = ? AND [AppId] = ? AND [AppPropId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("application_bc__default18", "DELETE FROM [ApplicationProperties]  WHERE [RepId] = ? AND [AppId] = ? AND [AppPropId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000Q21", "SELECT [AppId], [AppPropId], [AppPropValue], [RepId] FROM [ApplicationProperties] WITH (NOLOCK) WHERE [RepId] = ? and [AppId] = ? ORDER BY [RepId], [AppId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Q22", "SELECT [Literal], [LanguageId], [LiteralLocalized] FROM [LiteralLocalization] WITH (NOLOCK) WHERE [Literal] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		/// <summary>
		/// Each slot of buf is a one-element array of the column's type, so the caller sees the
		/// values through arrays it allocated. Column numbers are 1-based and follow the SELECT
		/// list. Write cursors have no case here since they return no rows, and any number without
		/// a case leaves buf untouched.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Cursors 0 and 1 differ only in their lock hint, so they unpack alike: AppId,
				// AppPropId, AppPropValue, then the int RepId last, as the SELECT lists it.
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
				// For a nullable column the value goes into one slot and wasNull for that column
				// into the next. For example, column 2 (AppUpdUser) fills buf[1] with the text and
				// buf[2] with its null flag. Thirteen columns, seven of them nullable, give twenty
				// slots, with RepId in buf[18] and AppTypeId in buf[19]. Cursors 3, 5 and 13 use
				// this same layout.
				case 2 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getVarchar(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((long[]) buf[12])[0] = rslt.getLong(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((DateTime[]) buf[14])[0] = rslt.getGXDateTime(10);
					((bool[]) buf[15])[0] = rslt.wasNull(10);
					((string[]) buf[16])[0] = rslt.getVarchar(11);
					((bool[]) buf[17])[0] = rslt.wasNull(11);
					((int[]) buf[18])[0] = rslt.getInt(12);
					((long[]) buf[19])[0] = rslt.getLong(13);
					return;
				case 3 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getVarchar(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((long[]) buf[12])[0] = rslt.getLong(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((DateTime[]) buf[14])[0] = rslt.getGXDateTime(10);
					((bool[]) buf[15])[0] = rslt.wasNull(10);
					((string[]) buf[16])[0] = rslt.getVarchar(11);
					((bool[]) buf[17])[0] = rslt.wasNull(11);
					((int[]) buf[18])[0] = rslt.getInt(12);
					((long[]) buf[19])[0] = rslt.getLong(13);
					return;
				// The query keys on RepId and AppTypeId and returns only RepId, so what matters is
				// whether a row is found at all.
				case 4 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				case 5 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getVarchar(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((long[]) buf[12])[0] = rslt.getLong(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((DateTime[]) buf[14])[0] = rslt.getGXDateTime(10);
					((bool[]) buf[15])[0] = rslt.wasNull(10);
					((string[]) buf[16])[0] = rslt.getVarchar(11);
					((bool[]) buf[17])[0] = rslt.wasNull(11);
					((int[]) buf[18])[0] = rslt.getInt(12);
					((long[]) buf[19])[0] = rslt.getLong(13);
					return;
				// Returns RepId for any other application in the repository with the same GUID and
				// version; a fetched row means the pair is already in use.
				case 6 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// Reads back the key columns RepId and AppId of the row, if it exists.
				case 7 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					return;
				// Cursors 11 and 12 use TOP 1, so at most one row is read. A single
				// ApplicationRole or RoleAppPrm row still pointing at the application is enough to
				// show a reference exists.
				case 11 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					return;
				case 12 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					return;
				case 13 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getVarchar(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((long[]) buf[12])[0] = rslt.getLong(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((DateTime[]) buf[14])[0] = rslt.getGXDateTime(10);
					((bool[]) buf[15])[0] = rslt.wasNull(10);
					((string[]) buf[16])[0] = rslt.getVarchar(11);
					((bool[]) buf[17])[0] = rslt.wasNull(11);
					((int[]) buf[18])[0] = rslt.getInt(12);
					((long[]) buf[19])[0] = rslt.getLong(13);
					return;
				case 14 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
				// Only the key columns RepId, AppId and AppPropId, in that order, unlike the
				// property reads where RepId comes last.
				case 15 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
				// Called once per fetched row while walking every property of one application;
				// each call overwrites the same four slots.
				case 19 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
				// Each row gives the literal, a language id and the localized text, all as
				// strings.
				case 20 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
			}
		}

		/// <summary>
		/// Binds parms to the placeholders by 1-based position in the SQL text, not by name. In the
		/// keyed reads, checks and deletes, RepId comes first as an int and a long id second.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
				// The three keys of a property row, RepId, AppId and AppPropId, in the
				// left-to-right order of the WHERE clause.
				case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				case 1 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				// Cursors 2 to 5 take RepId and one long: for cursor 4 that long is AppTypeId, for
				// the others it is AppId.
				case 2 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				case 3 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				case 4 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				case 5 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				// Binds RepId, GUID and version, then the AppId to leave out, so a row never
				// matches itself. Saving application 5 with the GUID and version it already holds
				// finds nothing, while application 7 holding the same pair would be returned.
				case 6 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 7 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				// Insert of an Application row: the thirteen placeholders follow the column list.
				// Each nullable column takes two parms entries, flag first and value after, the
				// reverse of the value-then-flag order in getResults. A true flag stores NULL and
				// skips the value entry, which still holds its place, so parms always has twenty
				// entries.
				case 8 :
					stmt.SetParameter(1, (long)parms[0]);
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
						stmt.setNull( 3 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(3, (DateTime)parms[4]);
					}
					stmt.SetParameter(4, (string)parms[5]);
					stmt.SetParameter(5, (string)parms[6]);
					stmt.SetParameter(6, (string)parms[7]);
					if ( (bool)parms[8] )
					{
						stmt.setNull( 7 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(7, (string)parms[9]);
					}
					if ( (bool)parms[10] )
					{
						stmt.setNull( 8 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(8, (string)parms[11]);
					}
					if ( (bool)parms[12] )
					{
						stmt.setNull( 9 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(9, (long)parms[13]);
					}
					if ( (bool)parms[14] )
					{
						stmt.setNull( 10 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(10, (DateTime)parms[15]);
					}
					if ( (bool)parms[16] )
					{
						stmt.setNull( 11 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(11, (string)parms[17]);
					}
					stmt.SetParameter(12, (int)parms[18]);
					stmt.SetParameter(13, (long)parms[19]);
					return;
				// Update of an Application row: the SET list has no AppId or RepId, so parms
				// starts with the AppUpdUser flag and value. The entries therefore sit one place
				// lower than in the insert, and the last three are AppTypeId, RepId and AppId.
				case 9 :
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
					stmt.SetParameter(4, (string)parms[5]);
					stmt.SetParameter(5, (string)parms[6]);
					if ( (bool)parms[7] )
					{
						stmt.setNull( 6 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(6, (string)parms[8]);
					}
					if ( (bool)parms[9] )
					{
						stmt.setNull( 7 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(7, (string)parms[10]);
					}
					if ( (bool)parms[11] )
					{
						stmt.setNull( 8 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(8, (long)parms[12]);
					}
					if ( (bool)parms[13] )
					{
						stmt.setNull( 9 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(9, (DateTime)parms[14]);
					}
					if ( (bool)parms[15] )
					{
						stmt.setNull( 10 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(10, (string)parms[16]);
					}
					// AppTypeId is the last SET column; RepId and AppId then fill the WHERE
					// clause.
					stmt.SetParameter(11, (long)parms[17]);
					stmt.SetParameter(12, (int)parms[18]);
					stmt.SetParameter(13, (long)parms[19]);
					return;
				// The delete binds only the key, RepId then AppId.
				case 10 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				// The reference checks bind RepId and the application id; on ApplicationRole that
				// id is compared with AppRoleAppId.
				case 11 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				case 12 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				case 13 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				case 14 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				case 15 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				// The property insert binds in column order, AppId, AppPropId, AppPropValue, with
				// RepId last, unlike the reads where RepId is bound first.
				case 16 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					stmt.SetParameter(4, (int)parms[3]);
					return;
				// The new value comes first because SET precedes WHERE in the SQL; the key follows
				// as RepId, AppId, AppPropId.
				case 17 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (string)parms[3]);
					return;
				case 18 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				// Only RepId and AppId are bound, so every property of that application is
				// returned.
				case 19 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				// The literal to look up can be bound as NULL: parms[0] is its null flag and
				// parms[1] its text.
				case 20 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					return;
			}
		}
	}
}
