/*
 * Maps each cursor number of the AppTypePermission component to its statement, numbered by
 * position just as getResults and setParameters expect. A permission is keyed by RepId, AppTypeId
 * and AppTypePrmId. It refers to a resource and an action of the same app type through
 * AppTypeResId and AppTypeActId. Cursors 2, 3, 9 and 10 fetch those two names, and cursors 4 and
 * 14 read the permission with both names joined in. Plain row reads fill sixteen slots and joined
 * reads eighteen, and the insert reuses the sixteen-slot order.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of the business component apptypepermission_bc, one per cursor number it runs: the
	/// row reads, the locked read before a write, insert, update, delete and the checks on the
	/// tables it refers to. Parameters bind in the order the component passes them; a null
	/// flag before a value makes that value NULL.
	/// </summary>
	public class apptypepermission_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Fifteen cursors over the fifteen definitions. Slots 6 to 8 are UpdateCursor because they
		/// change rows and return none.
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
				,new UpdateCursor(def[6])
				,new UpdateCursor(def[7])
				,new UpdateCursor(def[8])
				,new ForEachCursor(def[9])
				,new ForEachCursor(def[10])
				,new ForEachCursor(def[11])
				,new ForEachCursor(def[12])
				,new ForEachCursor(def[13])
				,new ForEachCursor(def[14])
			};
		}

		/// <summary>
		/// Static, so one array serves every instance of the class.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Only the first call builds the array, and the definitions keep the instance that was
			// passed as this at that time.
			if ( def == null )
			{
				// Index 0 locks the permission row with UPDLOCK before a write, and index 1 reads
				// it unlocked. Indexes 4 and 14 join the resource and action names with LEFT JOIN,
				// which keeps the permission row when either has no match and leaves that name
				// NULL. Indexes 2, 3, 9 and 10 fetch a single name, and 5 reads the key back.
				// Index 11 returns at most one ROLEAPPTYPEPRM row, while 12 and 13 each return at
				// most one AppTypePermission row matching the bound values.
				def = new CursorDef[] {
					new CursorDef("BC000R2", "SELECT [AppTypePrmName], [AppTypePrmId], [AppTypePrmUpdUser], [AppTypePrmUpdDate], [AppTypePrmGUID], [AppTypePrmIsParent], [AppTypePrmCreDate], [AppTypePrmCreUser], [RepId], [AppTypeId], [AppTypeResId], [AppTypeActId] FROM [AppTypePermission] WITH (UPDLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000R3", "SELECT [AppTypePrmName], [AppTypePrmId], [AppTypePrmUpdUser], [AppTypePrmUpdDate], [AppTypePrmGUID], [AppTypePrmIsParent], [AppTypePrmCreDate], [AppTypePrmCreUser], [RepId], [AppTypeId], [AppTypeResId], [AppTypeActId] FROM [AppTypePermission] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000R4", "SELECT [AppTypeResName] FROM [AppTypeResource] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypeResId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000R5", "SELECT [AppTypeActName] FROM [APPTYPEACTION] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypeActId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000R6", "SELECT TM1.[AppTypePrmName], TM1.[AppTypePrmId], TM1.[AppTypePrmUpdUser], TM1.[AppTypePrmUpdDate], TM1.[AppTypePrmGUID], T2.[AppTypeResName], T3.[AppTypeActName], TM1.[AppTypePrmIsParent], TM1.[AppTypePrmCreDate], TM1.[AppTypePrmCreUser], TM1.[RepId], TM1.[AppTypeId], TM1.[AppTypeResId], TM1.[AppTypeActId] FROM (([AppTypePermission] TM1 LEFT JOIN [AppTypeResource] T2 ON T2.[RepId] = TM1.[RepId] AND T2.[AppTypeId] = TM1.[AppTypeId] AND T2.[AppTypeResId] = TM1.[AppTypeResId]) LEFT JOIN [AppTypeAction] T3 ON T3.[RepId] = TM1.[RepId] AND T3.[AppTypeId] = TM1.[AppTypeId] AND T3.[AppTypeActId] = TM1.[AppTypeActId]) WHERE TM1.[RepId] = ? and TM1.[AppTypeId] = ? and TM1.[AppTypePrmId] = ? ORDER BY TM1.[RepId], TM1.[AppTypeId], TM1.[AppTypePrmId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000R7", "SELECT [RepId], [AppTypeId], [AppTypePrmId] FROM [APPTYPEPERMISSION] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("apptypepermission_bc__default6", "INSERT INTO [AppTypePermission]([AppTypePrmName], [AppTypePrmId], [AppTypePrmUpdUser], [AppTypePrmUpdDate], [AppTypePrmGUID], [AppTypePrmIsParent], [AppTypePrmCreDate], [AppTypePrmCreUser], [RepId], [AppTypeId], [AppTypeResId], [AppTypeActId]) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("apptypepermission_bc__default7", "UPDATE [AppTypePermission] SET [AppTypePrmName]=?, [AppTypePrmUpdUser]=?, [AppTypePrmUpdDate]=?, [AppTypePrmGUID]=?, [AppTypePrmIsParent]=?, [AppTypePrmCreDate]=?, [AppTypePrmCreUser]=?, [AppTypeResId]=?, [AppTypeActId]=?  WHERE [RepId] = ? AND [AppTypeId] = ? AND [AppTypePrmId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("apptypepermission_bc__default8", "DELETE FROM [APPTYPEPERMISSION]  WHERE [RepId] = ? AND [AppTypeId] = ? AND [AppTypePrmId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000R11", "SELECT TOP 1 [AppTypeResName] FROM [AppTypeResource] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypeResId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000R12", "SELECT TOP 1 [AppTypeActName] FROM [APPTYPEACTION] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypeActId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000R13", "SELECT TOP 1 [RepId], [RoleId], [AppTypeId], [AppTypePrmId] FROM [ROLEAPPTYPEPRM] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000R14", "SELECT TOP 1 [RepId], [AppTypeId], [AppTypePrmMemPrmParId], [AppTypePrmMemPrmChiId] FROM [AppTypePermission] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000R15", "SELECT TOP 1 [RepId], [AppTypeId], [AppTypePrmMemPrmParId], [AppTypePrmMemPrmChiId] FROM [AppTypePermission] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000R16", "SELECT TM1.[AppTypePrmName], TM1.[AppTypePrmId], TM1.[AppTypePrmUpdUser], TM1.[AppTypePrmUpdDate], TM1.[AppTypePrmGUID], T2.[AppTypeResName], T3.[AppTypeActName], TM1.[AppTypePrmIsParent], TM1.[AppTypePrmCreDate], TM1.[AppTypePrmCreUser], TM1.[RepId], TM1.[AppTypeId], TM1.[AppTypeResId], TM1.[AppTypeActId] FROM (([AppTypePermission] TM1 LEFT JOIN [AppTypeResource] T2 ON T2.[RepId] = TM1.[RepId] AND T2.[AppTypeId] = TM1.[AppTypeId] AND T2.[AppTypeResId] = TM1.[AppTypeResId]) LEFT JOIN [AppTypeAction] T3 ON T3.[RepId] = TM1.[RepId] AND T3.[AppTypeId] = TM1.[AppTypeId] AND T3.[AppTypeActId] = TM1.[AppTypeActId]) WHERE TM1.[RepId] = ? and TM1.[AppTypeId] = ? and TM1.[AppTypePrmId] = ? ORDER BY TM1.[RepId], TM1.[AppTypeId], TM1.[AppTypePrmId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		/// <summary>
		/// Copies one fetched row into the caller's one-element arrays in buf. The slot numbers
		/// used by the plain and joined reads differ, so a caller must build buf for the cursor it
		/// runs.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Cursors 6 to 8 return no rows and have no case here.
			switch ( cursor )
			{
				// Sixteen slots: name in buf[0], id in buf[1], and each nullable column followed
				// by its flag. For example, column 8, AppTypePrmCreUser, goes to buf[10] and its
				// flag to buf[11]. AppTypePrmIsParent is read with getBool into buf[7] and has no
				// flag. RepId goes to buf[12] as int, and the last three longs are AppTypeId,
				// AppTypeResId and AppTypeActId.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((bool[]) buf[7])[0] = rslt.getBool(6);
					((DateTime[]) buf[8])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getVarchar(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((int[]) buf[12])[0] = rslt.getInt(9);
					((long[]) buf[13])[0] = rslt.getLong(10);
					((long[]) buf[14])[0] = rslt.getLong(11);
					((long[]) buf[15])[0] = rslt.getLong(12);
					return;
				// Same sixteen-slot layout as cursor 0.
				case 1 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((bool[]) buf[7])[0] = rslt.getBool(6);
					((DateTime[]) buf[8])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getVarchar(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((int[]) buf[12])[0] = rslt.getInt(9);
					((long[]) buf[13])[0] = rslt.getLong(10);
					((long[]) buf[14])[0] = rslt.getLong(11);
					((long[]) buf[15])[0] = rslt.getLong(12);
					return;
				// One string, the resource name.
				case 2 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					return;
				// One string, the action name.
				case 3 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					return;
				// Eighteen slots: the joined resource and action names land in buf[7] and buf[8],
				// between the GUID and AppTypePrmIsParent, which shifts every later slot by two.
				// For example, AppTypePrmIsParent is buf[7] in cursor 0 but buf[9] here, and RepId
				// moves from buf[12] to buf[14]. The two names get no NULL flag.
				case 4 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((bool[]) buf[9])[0] = rslt.getBool(8);
					((DateTime[]) buf[10])[0] = rslt.getGXDateTime(9);
					((bool[]) buf[11])[0] = rslt.wasNull(9);
					((string[]) buf[12])[0] = rslt.getVarchar(10);
					((bool[]) buf[13])[0] = rslt.wasNull(10);
					((int[]) buf[14])[0] = rslt.getInt(11);
					((long[]) buf[15])[0] = rslt.getLong(12);
					((long[]) buf[16])[0] = rslt.getLong(13);
					((long[]) buf[17])[0] = rslt.getLong(14);
					return;
				// Reads back RepId as int and AppTypeId and AppTypePrmId as longs.
				case 5 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					return;
				// Same single resource name as cursor 2, limited to one row.
				case 9 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					return;
				// Same single action name as cursor 3, limited to one row.
				case 10 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					return;
				// The ROLEAPPTYPEPRM row comes back as RepId, then RoleId, AppTypeId and
				// AppTypePrmId as longs.
				case 11 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					return;
				// Four columns: RepId as int and three longs.
				case 12 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					return;
				case 13 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					return;
				// Same eighteen-slot joined layout as cursor 4.
				case 14 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((bool[]) buf[9])[0] = rslt.getBool(8);
					((DateTime[]) buf[10])[0] = rslt.getGXDateTime(9);
					((bool[]) buf[11])[0] = rslt.wasNull(9);
					((string[]) buf[12])[0] = rslt.getVarchar(10);
					((bool[]) buf[13])[0] = rslt.wasNull(10);
					((int[]) buf[14])[0] = rslt.getInt(11);
					((long[]) buf[15])[0] = rslt.getLong(12);
					((long[]) buf[16])[0] = rslt.getLong(13);
					((long[]) buf[17])[0] = rslt.getLong(14);
					return;
			}
		}

		/// <summary>
		/// Binds the ? markers from boxed values in parms in the statement's order. The insert and
		/// update use different orders, so their parms arrays are not interchangeable.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
				// Every read and check binds RepId, AppTypeId and parms[2] to markers 1 to 3.
				// parms[2] is compared with AppTypePrmId in most statements, with AppTypeResId in
				// cursors 2 and 9, and with AppTypeActId in cursors 3 and 10.
				case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 1 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				// The caller places the resource id in parms[2] here.
				case 2 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				// The caller places the action id in parms[2] here.
				case 3 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 4 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 5 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				// Insert takes sixteen values in the cursor 0 slot order: name and id first, the
				// nullable columns each as flag then value, then RepId, AppTypeId, AppTypeResId
				// and AppTypeActId. For example, parms[8] true binds NULL to marker 7,
				// AppTypePrmCreDate, and parms[9] is not read.
				case 6 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					if ( (bool)parms[2] )
					{
						stmt.setNull( 3 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(3, (string)parms[3]);
					}
					if ( (bool)parms[4] )
					{
						stmt.setNull( 4 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(4, (DateTime)parms[5]);
					}
					stmt.SetParameter(5, (string)parms[6]);
					// AppTypePrmIsParent is bound as a bool with no NULL flag.
					stmt.SetParameter(6, (bool)parms[7]);
					if ( (bool)parms[8] )
					{
						stmt.setNull( 7 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(7, (DateTime)parms[9]);
					}
					if ( (bool)parms[10] )
					{
						stmt.setNull( 8 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(8, (string)parms[11]);
					}
					// The resource and action ids at parms[14] and parms[15] have no flags and are
					// always bound as values.
					stmt.SetParameter(9, (int)parms[12]);
					stmt.SetParameter(10, (long)parms[13]);
					stmt.SetParameter(11, (long)parms[14]);
					stmt.SetParameter(12, (long)parms[15]);
					return;
				// Update starts with the name, which has no flag. The permission id is left out of
				// SET, so the flags begin at parms[1]. AppTypeResId and AppTypeActId are bound to
				// SET markers 8 and 9 from parms[11] and parms[12], and the key follows in
				// parms[13] to parms[15].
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
						stmt.setNull( 3 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(3, (DateTime)parms[4]);
					}
					stmt.SetParameter(4, (string)parms[5]);
					// The IsParent value sits at parms[6] here, one slot earlier than in the
					// insert, because the id is gone from the front.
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
					stmt.SetParameter(8, (long)parms[11]);
					stmt.SetParameter(9, (long)parms[12]);
					stmt.SetParameter(10, (int)parms[13]);
					stmt.SetParameter(11, (long)parms[14]);
					stmt.SetParameter(12, (long)parms[15]);
					return;
				// Delete binds the same three keys as the row reads.
				case 8 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 9 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 10 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				// Cursors 11 to 14 bind the same three values, so one parms array of RepId,
				// AppTypeId and the permission id serves all of them.
				case 11 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 12 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 13 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 14 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
			}
		}
	}
}
