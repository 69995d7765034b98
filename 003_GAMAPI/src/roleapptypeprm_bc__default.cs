/*
 * Maps each cursor number of the roleapptypeprm_bc component to a SQL Server statement, and moves
 * values between that statement and the component's buffers. getCursors builds the cursor list
 * from the shared static def array, so a cursor's position in that list is the number that
 * getResults and setParameters switch on. Before a statement runs, setParameters binds the
 * component's parms array to the ? placeholders from left to right. getResults copies each fetched
 * row, column by column, into the single-element arrays of buf. The plain reads carry WITH
 * (NOLOCK), and the reads meant to lock a row before a write carry WITH (UPDLOCK).
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of the business component roleapptypeprm_bc, one per cursor number it runs: the
	/// row reads, the locked read before a write, insert, update, delete and the checks on the
	/// tables it refers to. Parameters bind in the order the component passes them; a null
	/// flag before a value makes that value NULL.
	/// </summary>
	public class roleapptypeprm_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Returns a new array of cursor objects on every call, but all of them wrap the same
		/// static CursorDef instances. Entries 10, 11, 12, 19, 20 and 21 are UpdateCursor because
		/// their statements are INSERT, UPDATE or DELETE and return no rows, which is why
		/// getResults has no case for them.
		/// </summary>
		public ICursor[] getCursors( )
		{
			// Must run first, because def stays null until cursorDefinitions fills it, and
			// indexing it before that would throw a NullReferenceException.
			cursorDefinitions();
			// The order here has to mirror the order of def, because moving an entry shifts every
			// cursor number that the component and the two switch statements below rely on.
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
				,new ForEachCursor(def[4])
				,new ForEachCursor(def[5])
				,new ForEachCursor(def[6])
				,new ForEachCursor(def[7])
				,new ForEachCursor(def[8])
				,new ForEachCursor(def[9])
				,new UpdateCursor(def[10])
				,new UpdateCursor(def[11])
				,new UpdateCursor(def[12])
				,new ForEachCursor(def[13])
				,new ForEachCursor(def[14])
				,new ForEachCursor(def[15])
				,new ForEachCursor(def[16])
				,new ForEachCursor(def[17])
				,new ForEachCursor(def[18])
				,new UpdateCursor(def[19])
				,new UpdateCursor(def[20])
				,new UpdateCursor(def[21])
				,new ForEachCursor(def[22])
				,new ForEachCursor(def[23])
			};
		}

		/// <summary>
		/// Shared by every instance of the class and built only once. The array index, not the
		/// CursorDef name string, is what getCursors uses to pick a statement.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Lazy initialisation: after the first call the existing array is reused, so the
			// statement texts below stay fixed for the life of the process.
			if ( def == null )
			{
				// Each SELECT definition also receives this helper instance. The number of ?
				// placeholders in each statement must equal the SetParameter calls for the same
				// index in setParameters; for example, index 0 has five placeholders and case 0
				// binds five values.
				def = new CursorDef[] {
					new CursorDef("BC00112", "SELECT [RoleId], [AppTypeId], [AppTypePrmId], [RoleAppTypePrmPropId], [RoleAppTypePrmPropValue], [RoleAppTypePrmPropCreDate], [RoleAppTypePrmPropCreUser], [RoleAppTypePrmPropUpdDate], [RoleAppTypePrmPropUpdUser], [RepId] FROM [RoleAppTypePrm] WITH (UPDLOCK) WHERE [RepId] = ? and [RoleId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ? and [RoleAppTypePrmPropId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00113", "SELECT [RoleId], [AppTypeId], [AppTypePrmId], [RoleAppTypePrmPropId], [RoleAppTypePrmPropValue], [RoleAppTypePrmPropCreDate], [RoleAppTypePrmPropCreUser], [RoleAppTypePrmPropUpdDate], [RoleAppTypePrmPropUpdUser], [RepId] FROM [RoleAppTypePrm] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ? and [RoleAppTypePrmPropId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00114", "SELECT [RoleAppTypePrmUpdUser], [RoleAppTypePrmUpdDate], [RoleAppTypePrmType], [RoleAppTypePrmInh], [RoleAppTypePrmAllItems], [RoleAppTypePrmCreDate], [RoleAppTypePrmCreUser], [RepId], [RoleId], [AppTypeId], [AppTypePrmId] FROM [RoleAppTypePrm] WITH (UPDLOCK) WHERE [RepId] = ? and [RoleId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00115", "SELECT [RoleAppTypePrmUpdUser], [RoleAppTypePrmUpdDate], [RoleAppTypePrmType], [RoleAppTypePrmInh], [RoleAppTypePrmAllItems], [RoleAppTypePrmCreDate], [RoleAppTypePrmCreUser], [RepId], [RoleId], [AppTypeId], [AppTypePrmId] FROM [RoleAppTypePrm] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00116", "SELECT [RepId] FROM [ROLE] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00117", "SELECT [AppTypeResId], [AppTypeActId], [AppTypePrmName] FROM [APPTYPEPERMISSION] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00118", "SELECT [AppTypeResName] FROM [AppTypeResource] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypeResId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00119", "SELECT [AppTypeActName] FROM [APPTYPEACTION] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypeActId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC001110", "SELECT [AppTypeResId], [AppTypeActId], [AppTypePrmName], [RoleAppTypePrmUpdUser], [RoleAppTypePrmUpdDate], [RoleAppTypePrmType], [RoleAppTypePrmInh], [RoleAppTypePrmAllItems], [RoleAppTypePrmCreDate], [RoleAppTypePrmCreUser], [AppTypeActName], [AppTypeResName], [RepId], [RoleId], [AppTypeId], [AppTypePrmId] FROM [RoleAppTypePrm] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ? ORDER BY [RepId], [RoleId], [AppTypeId], [AppTypePrmId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC001111", "SELECT [RepId], [RoleId], [AppTypeId], [AppTypePrmId] FROM [ROLEAPPTYPEPRM] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC001112", "INSERT INTO [RoleAppTypePrm]([RoleAppTypePrmUpdUser], [RoleAppTypePrmUpdDate], [RoleAppTypePrmType], [RoleAppTypePrmInh], [RoleAppTypePrmAllItems], [RoleAppTypePrmCreDate], [RoleAppTypePrmCreUser], [RepId], [RoleId], [AppTypeId], [AppTypePrmId]) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC001113", "UPDATE [RoleAppTypePrm] SET [RoleAppTypePrmUpdUser]=?, [RoleAppTypePrmUpdDate]=?, [RoleAppTypePrmType]=?, [RoleAppTypePrmInh]=?, [RoleAppTypePrmAllItems]=?, [RoleAppTypePrmCreDate]=?, [RoleAppTypePrmCreUser]=?  WHERE [RepId] = ? AND [RoleId] = ? AND [AppTypeId] = ? AND [AppTypePrmId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC001114", "DELETE FROM [ROLEAPPTYPEPRM]  WHERE [RepId] = ? AND [RoleId] = ? AND [AppTypeId] = ? AND [AppTypePrmId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC001115", "SELECT TOP 1 [AppTypeResId], [AppTypeActId], [AppTypePrmName] FROM [RoleAppTypePrm] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC001116", "SELECT TOP 1 [AppTypeResName] FROM [AppTypeResource] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypeResId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC001117", "SELECT TOP 1 [AppTypeActName] FROM [APPTYPEACTION] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypeActId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC001118", "SELECT [AppTypeResId], [AppTypeActId], [AppTypePrmName], [RoleAppTypePrmUpdUser], [RoleAppTypePrmUpdDate], [RoleAppTypePrmType], [RoleAppTypePrmInh], [RoleAppTypePrmAllItems], [RoleAppTypePrmCreDate], [RoleAppTypePrmCreUser], [AppTypeActName], [AppTypeResName], [RepId], [RoleId], [AppTypeId], [AppTypePrmId] FROM [RoleAppTypePrm] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ? ORDER BY [RepId], [RoleId], [AppTypeId], [AppTypePrmId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC001119", "SELECT [RoleId], [AppTypeId], [AppTypePrmId], [RoleAppTypePrmPropId], [RoleAppTypePrmPropValue], [RoleAppTypePrmPropCreDate], [RoleAppTypePrmPropCreUser], [RoleAppTypePrmPropUpdDate], [RoleAppTypePrmPropUpdUser], [RepId] FROM [RoleAppTypePrm] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ? and [RoleAppTypePrmPropId] = ? ORDER BY [RepId], [RoleId], [AppTypeId], [AppTypePrmId], [RoleAppTypePrmPropId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC001120", "SELECT [RepId], [RoleId], [AppTypeId], [AppTypePrmId], [RoleAppTypePrmPropId] FROM [RoleAppTypePrm] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ? and [RoleAppTypePrmPropId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC001121", "INSERT INTO [RoleAppTypePrm]([RoleId], [AppTypeId], [AppTypePrmId], [RoleAppTypePrmPropId], [RoleAppTypePrmPropValue], [RoleAppTypePrmPropCreDate], [RoleAppTypePrmPropCreUser], [RoleAppTypePrmPropUpdDate], [RoleAppTypePrmPropUpdUser], [RepId]) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC001122", "UPDATE [RoleAppTypePrm] SET [RoleAppTypePrmPropValue]=?, [RoleAppTypePrmPropCreDate]=?, [RoleAppTypePrmPropCreUser]=?, [RoleAppTypePrmPropUpdDate]=?, [RoleAppTypePrmPropUpdUser]=?  WHERE [RepId] = ? AND [RoleId] = ? AND [AppTypeId] = ? AND [AppTypePrmId] = ? AND [RoleAppTypePrmPropId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC001123", "DELETE FROM [RoleAppTypePrm]  WHERE [RepId] = ? AND [RoleId] = ? AND [AppTypeId] = ? AND [AppTypePrmId] = ? AND [RoleAppTypePrmPropId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC001124", "SELECT [RoleId], [AppTypeId], [AppTypePrmId], [RoleAppTypePrmPropId], [RoleAppTypePrmPropValue], [RoleAppTypePrmPropCreDate], [RoleAppTypePrmPropCreUser], [RoleAppTypePrmPropUpdDate], [RoleAppTypePrmPropUpdUser], [RepId] FROM [RoleAppTypePrm] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ? ORDER BY [RepId], [RoleId], [AppTypeId], [AppTypePrmId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC001125", "SELECT [RepId] FROM [ROLE] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		/// <summary>
		/// Called once per fetched row with the cursor number. buf holds one single-element array
		/// per output slot, and the cast on each slot must match the array's runtime type, so a
		/// wrong array type fails with InvalidCastException instead of converting. Column positions
		/// in rslt are 1-based, while buf slots are 0-based.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Cursor numbers without a case, meaning the write cursors or any number out of range,
			// fall through and leave buf untouched.
			switch ( cursor )
			{
				// Cursor 0, the locked single-row read, returns ten columns in SELECT order: three
				// ids as long, RoleAppTypePrmPropId read as varchar, and RepId last as int.
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((string[]) buf[4])[0] = rslt.getVarchar(5);
					((DateTime[]) buf[5])[0] = rslt.getGXDateTime(6);
					((string[]) buf[6])[0] = rslt.getVarchar(7);
					((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
					((string[]) buf[8])[0] = rslt.getVarchar(9);
					((int[]) buf[9])[0] = rslt.getInt(10);
					return;
				// Cursor 1 reads the same columns as cursor 0 without taking a lock, so its buf
				// layout is identical.
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((string[]) buf[4])[0] = rslt.getVarchar(5);
					((DateTime[]) buf[5])[0] = rslt.getGXDateTime(6);
					((string[]) buf[6])[0] = rslt.getVarchar(7);
					((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
					((string[]) buf[8])[0] = rslt.getVarchar(9);
					((int[]) buf[9])[0] = rslt.getInt(10);
					return;
				// For cursor 2, each nullable column is followed by a wasNull flag read on the
				// same column index, so 11 columns fill 15 slots. For example, column 1 puts its
				// text in buf[0] and whether it was NULL in buf[1]. Columns 3, 4 and 5 get no
				// flag.
				case 2 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getVarchar(3);
					((bool[]) buf[5])[0] = rslt.getBool(4);
					((bool[]) buf[6])[0] = rslt.getBool(5);
					((DateTime[]) buf[7])[0] = rslt.getGXDateTime(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((string[]) buf[9])[0] = rslt.getVarchar(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((int[]) buf[11])[0] = rslt.getInt(8);
					((long[]) buf[12])[0] = rslt.getLong(9);
					((long[]) buf[13])[0] = rslt.getLong(10);
					((long[]) buf[14])[0] = rslt.getLong(11);
					return;
				// Uses the same 15-slot layout as cursor 2, for the unlocked read.
				case 3 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getVarchar(3);
					((bool[]) buf[5])[0] = rslt.getBool(4);
					((bool[]) buf[6])[0] = rslt.getBool(5);
					((DateTime[]) buf[7])[0] = rslt.getGXDateTime(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((string[]) buf[9])[0] = rslt.getVarchar(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((int[]) buf[11])[0] = rslt.getInt(8);
					((long[]) buf[12])[0] = rslt.getLong(9);
					((long[]) buf[13])[0] = rslt.getLong(10);
					((long[]) buf[14])[0] = rslt.getLong(11);
					return;
				// Cursor 4 is the check on ROLE. Only RepId is copied, and this method is not told
				// whether no row matched.
				case 4 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// Cursor 5 returns the resource id, the action id and the name of the permission,
				// keyed by RepId, AppTypeId and AppTypePrmId.
				case 5 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
				// Cursors 6 and 7 each return a single name, looked up by a resource id and by an
				// action id respectively, which are the kinds of id that cursor 5 returns.
				case 6 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					return;
				case 7 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					return;
				// Cursor 8 is the wide read: 16 columns fill 20 slots because columns 4, 5, 9 and
				// 10 each add a wasNull flag. The four key columns come last, with RepId as int in
				// slot 16.
				case 8 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((DateTime[]) buf[5])[0] = rslt.getGXDateTime(5);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((bool[]) buf[8])[0] = rslt.getBool(7);
					((bool[]) buf[9])[0] = rslt.getBool(8);
					((DateTime[]) buf[10])[0] = rslt.getGXDateTime(9);
					((bool[]) buf[11])[0] = rslt.wasNull(9);
					((string[]) buf[12])[0] = rslt.getVarchar(10);
					((bool[]) buf[13])[0] = rslt.wasNull(10);
					((string[]) buf[14])[0] = rslt.getVarchar(11);
					((string[]) buf[15])[0] = rslt.getVarchar(12);
					((int[]) buf[16])[0] = rslt.getInt(13);
					((long[]) buf[17])[0] = rslt.getLong(14);
					((long[]) buf[18])[0] = rslt.getLong(15);
					((long[]) buf[19])[0] = rslt.getLong(16);
					return;
				// Cursor 9 returns only the four key columns. RepId comes first here, so slot 0 is
				// int and slots 1 to 3 are long.
				case 9 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					return;
				// Cursors 13 to 15 have the same layouts as cursors 5 to 7, but their statements
				// use TOP 1, so at most one row per call reaches this method.
				case 13 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
				case 14 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					return;
				case 15 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					return;
				// Cursor 16 has the same 20-slot layout as cursor 8.
				case 16 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((DateTime[]) buf[5])[0] = rslt.getGXDateTime(5);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((bool[]) buf[8])[0] = rslt.getBool(7);
					((bool[]) buf[9])[0] = rslt.getBool(8);
					((DateTime[]) buf[10])[0] = rslt.getGXDateTime(9);
					((bool[]) buf[11])[0] = rslt.wasNull(9);
					((string[]) buf[12])[0] = rslt.getVarchar(10);
					((bool[]) buf[13])[0] = rslt.wasNull(10);
					((string[]) buf[14])[0] = rslt.getVarchar(11);
					((string[]) buf[15])[0] = rslt.getVarchar(12);
					((int[]) buf[16])[0] = rslt.getInt(13);
					((long[]) buf[17])[0] = rslt.getLong(14);
					((long[]) buf[18])[0] = rslt.getLong(15);
					((long[]) buf[19])[0] = rslt.getLong(16);
					return;
				// Cursor 17 reads the same ten columns as cursors 0 and 1, with RepId as int in
				// slot 9.
				case 17 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((string[]) buf[4])[0] = rslt.getVarchar(5);
					((DateTime[]) buf[5])[0] = rslt.getGXDateTime(6);
					((string[]) buf[6])[0] = rslt.getVarchar(7);
					((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
					((string[]) buf[8])[0] = rslt.getVarchar(9);
					((int[]) buf[9])[0] = rslt.getInt(10);
					return;
				// Cursor 18 returns the five key columns: RepId first as int, then three longs,
				// and RoleAppTypePrmPropId last as varchar.
				case 18 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					((string[]) buf[4])[0] = rslt.getVarchar(5);
					return;
				// Cursor 22 filters on four keys only, so it can return several rows, ordered by
				// the key columns, each filled with the ten-slot layout of cursor 0.
				case 22 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((string[]) buf[4])[0] = rslt.getVarchar(5);
					((DateTime[]) buf[5])[0] = rslt.getGXDateTime(6);
					((string[]) buf[6])[0] = rslt.getVarchar(7);
					((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
					((string[]) buf[8])[0] = rslt.getVarchar(9);
					((int[]) buf[9])[0] = rslt.getInt(10);
					return;
				// Cursor 23 returns only RepId, like cursor 4.
				case 23 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
			}
		}

		/// <summary>
		/// Binds parms to the statement of the given cursor before it runs. Each entry is unboxed
		/// with a direct cast, so its runtime type must match exactly; for example, RepId must
		/// arrive as a boxed int, not a long.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// Placeholder numbers are 1-based and follow the textual order of the ? marks in the
			// statement.
			switch ( cursor )
			{
				// The keys bind in WHERE order: RepId as int, then RoleId, AppTypeId and
				// AppTypePrmId as long, then RoleAppTypePrmPropId as string.
				case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					stmt.SetParameter(5, (string)parms[4]);
					return;
				case 1 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					stmt.SetParameter(5, (string)parms[4]);
					return;
				// This four-key lookup, used by cursors 2, 3, 8, 9, 12, 16 and 22, binds in the
				// same order as above without the property id.
				case 2 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 3 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				// Binds only RepId and RoleId, for the ROLE check.
				case 4 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				// Cursors 5 to 7 and 13 to 15 all take RepId, AppTypeId and a third id, which is
				// the permission, resource or action id.
				case 5 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 6 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 7 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 8 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 9 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				// For the insert, each nullable column uses two parms entries, a flag and a value,
				// so 11 placeholders consume 15 entries (4 nullable columns × 2 + 7). When a flag
				// is true, its value entry is skipped and never cast.
				case 10 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					// parms[2] guards the update date held in parms[3].
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(2, (DateTime)parms[3]);
					}
					// The type and the two boolean columns have no null flag and are always bound.
					stmt.SetParameter(3, (string)parms[4]);
					stmt.SetParameter(4, (bool)parms[5]);
					stmt.SetParameter(5, (bool)parms[6]);
					if ( (bool)parms[7] )
					{
						stmt.setNull( 6 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(6, (DateTime)parms[8]);
					}
					if ( (bool)parms[9] )
					{
						stmt.setNull( 7 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(7, (string)parms[10]);
					}
					// The keys go last because the INSERT column list ends with them.
					stmt.SetParameter(8, (int)parms[11]);
					stmt.SetParameter(9, (long)parms[12]);
					stmt.SetParameter(10, (long)parms[13]);
					stmt.SetParameter(11, (long)parms[14]);
					return;
				// The update uses the same 15-entry layout as the insert, but here the keys fill
				// the WHERE clause, so parms[11] to parms[14] choose the row to change.
				case 11 :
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
					stmt.SetParameter(4, (bool)parms[5]);
					stmt.SetParameter(5, (bool)parms[6]);
					if ( (bool)parms[7] )
					{
						stmt.setNull( 6 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(6, (DateTime)parms[8]);
					}
					if ( (bool)parms[9] )
					{
						stmt.setNull( 7 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(7, (string)parms[10]);
					}
					stmt.SetParameter(8, (int)parms[11]);
					stmt.SetParameter(9, (long)parms[12]);
					stmt.SetParameter(10, (long)parms[13]);
					stmt.SetParameter(11, (long)parms[14]);
					return;
				// Deletes by the four keys.
				case 12 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 13 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				// Cursors 13 to 15 bind the same three values as cursors 5 to 7.
				case 14 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 15 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 16 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 17 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					stmt.SetParameter(5, (string)parms[4]);
					return;
				case 18 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					stmt.SetParameter(5, (string)parms[4]);
					return;
				// The property insert binds in INSERT column order, which puts RepId last as int
				// at placeholder 10. None of these columns has a null flag, so ten parms entries
				// fill ten placeholders.
				case 19 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (string)parms[3]);
					stmt.SetParameter(5, (string)parms[4]);
					stmt.SetParameterDatetime(6, (DateTime)parms[5]);
					stmt.SetParameter(7, (string)parms[6]);
					stmt.SetParameterDatetime(8, (DateTime)parms[7]);
					stmt.SetParameter(9, (string)parms[8]);
					stmt.SetParameter(10, (int)parms[9]);
					return;
				// The property update binds the five SET values first, then the WHERE keys, with
				// RepId as int at placeholder 6 and the property id as string at placeholder 10.
				case 20 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					stmt.SetParameterDatetime(4, (DateTime)parms[3]);
					stmt.SetParameter(5, (string)parms[4]);
					stmt.SetParameter(6, (int)parms[5]);
					stmt.SetParameter(7, (long)parms[6]);
					stmt.SetParameter(8, (long)parms[7]);
					stmt.SetParameter(9, (long)parms[8]);
					stmt.SetParameter(10, (string)parms[9]);
					return;
				// The property delete uses the same five keys, in the same order, as cursors 0 and
				// 1.
				case 21 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					stmt.SetParameter(5, (string)parms[4]);
					return;
				// Binds four keys without the property id, unlike cursors 17 and 21.
				case 22 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				// Binds two keys, matching the ROLE check of cursor 4.
				case 23 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
			}
		}
	}
}
