/*
 * Defines the MySQL statements that this data-store helper hands to the GeneXus.Data.NTier layer,
 * with how each statement's parameters are bound and its result columns read. Most statements work
 * in SELECT ... FOR UPDATE and UPDATE pairs over UserMemRole, Role, RoleAppPrm, SecurityPolicy,
 * Application and AppPermission, rewriting each row's creator and updater columns. Others update
 * whole tables, read, update or insert the GAMVersion row of SysPar, or look up a single user.
 * getCursors builds the static definition table on first use and wraps each entry in a cursor
 * whose array index is the index later passed to setParameters and getResults, so the parms and
 * buf layouts of each case must follow that statement's placeholders and select list.
 */
using System;
using System.Data;
using GeneXus.Data;
namespace Jalnora.Security.API.MySQL{
	/// <summary>
	/// gammigra304to305__default
	/// </summary>
	public class gammigra304to305__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Shared by every instance and filled once by cursorDefinitions; entry i holds statement
		/// P00BZ(i+2), so index 0 is P00BZ2 and index 21 is P00BZ23.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		/// <summary>
		/// Returns a new cursor array on each call over the shared definitions; SELECT definitions
		/// get a ForEachCursor and UPDATE or INSERT definitions get an UpdateCursor.
		/// </summary>
		public GeneXus.Data.NTier.ICursor[] getCursors()
		{
			// Must run first, because def is null until this fills it and every line below indexes
			// it.
			cursorDefinitions();
			// The size 22 must equal the number of CursorDef entries, so adding a statement means
			// growing this array, adding a def entry at the same position, and adding any needed
			// cases in setParameters and getResults.
			GeneXus.Data.NTier.ADO.Cursor[] cursors = new GeneXus.Data.NTier.ADO.Cursor[22];
			cursors[0] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[0]);
			// P00BZ3 has no placeholders, so setParameters has no case 1; it sets UserCreUser and
			// UserUpdUser of every User row to that row's own UserGUID.
			cursors[1] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[1]);
			// Cursors 2 and 3 work as a pair: 2 locks each UserMemRole row in key order, and 3
			// updates one row by the same three key columns, UserGUID, RepId and
			// UserMemRoleRoleId.
			cursors[2] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[2]);
			cursors[3] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[3]);
			// Like cursor 1 but for UserRepository; with no WHERE clause, each row takes its own
			// UserGUID.
			cursors[4] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[4]);
			// Cursors 5 to 14 repeat the lock-then-update pairing for Role, RoleAppPrm,
			// SecurityPolicy, Application and AppPermission, each update keyed on the columns its
			// SELECT orders by.
			cursors[5] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[5]);
			cursors[6] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[6]);
			cursors[7] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[7]);
			cursors[8] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[8]);
			cursors[9] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[9]);
			cursors[10] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[10]);
			cursors[11] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[11]);
			cursors[12] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[12]);
			cursors[13] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[13]);
			cursors[14] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[14]);
			// Cursors 15 to 17 set every row of Repository, RepositoryConnection and
			// AuthenticationType to the same two values, since their SQL has no WHERE clause.
			cursors[15] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[15]);
			cursors[16] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[16]);
			cursors[17] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[17]);
			// Cursor 18 reads and locks only the SysPar row whose id is GAMVersion; 19 updates
			// that row and 20 inserts one, covering both an existing and a missing row.
			cursors[18] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[18]);
			cursors[19] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[19]);
			cursors[20] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[20]);
			// Cursor 21 finds one User by a composed namespace, authentication type and name key.
			cursors[21] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[21]);
			return cursors;
		}

		/// <summary>
		/// Builds the parameter descriptions and the CursorDef table; each parameter array lists,
		/// per placeholder in SQL order, a name, a System.Data.DbType and a size, and the empty
		/// arrays belong to statements with no placeholders.
		/// </summary>
		private void cursorDefinitions()
		{
			// The null check makes the table build once; later calls reuse the static def.
			if ( def == null )
			{
				// Parameters of P00BZ2, namespace then administrator user name. That query trims
				// both sides and lowers the name, so it matches regardless of surrounding spaces
				// or name case, but only non-deleted users of the 'local' authentication type;
				// ORDER BY UserGUID with LIMIT 1 returns the lowest GUID when several match.
				Object[] prmP00BZ2;
				 prmP00BZ2 = new Object[] {
				new Object[]{"AV14Repo_1Namespace",System.Data.DbType.String,60,0} ,
				new Object[]{"AV14Repo_2Administratoruserna",System.Data.DbType.String,100,60}
				} ;
				Object[] prmP00BZ3;
				 prmP00BZ3 = new Object[] {
				} ;
				Object[] prmP00BZ4;
				 prmP00BZ4 = new Object[] {
				} ;
				// The names after the two user values are the UserMemRole key, in the order of the
				// WHERE clause of P00BZ5.
				Object[] prmP00BZ5;
				 prmP00BZ5 = new Object[] {
				new Object[]{"UserMemRoleCreUser",System.Data.DbType.String,250,60} ,
				new Object[]{"UserMemRoleUpdUser",System.Data.DbType.String,250,60} ,
				new Object[]{"UserGUID",System.Data.DbType.String,40,0} ,
				new Object[]{"RepId",System.Data.DbType.Int32,9,0} ,
				new Object[]{"UserMemRoleRoleId",System.Data.DbType.Int64,12,0}
				} ;
				Object[] prmP00BZ6;
				 prmP00BZ6 = new Object[] {
				} ;
				Object[] prmP00BZ7;
				 prmP00BZ7 = new Object[] {
				} ;
				Object[] prmP00BZ8;
				 prmP00BZ8 = new Object[] {
				new Object[]{"RoleCreUser",System.Data.DbType.String,250,60} ,
				new Object[]{"RoleUpdUser",System.Data.DbType.String,250,60} ,
				new Object[]{"RepId",System.Data.DbType.Int32,9,0} ,
				new Object[]{"RoleId",System.Data.DbType.Int64,12,0}
				} ;
				Object[] prmP00BZ9;
				 prmP00BZ9 = new Object[] {
				} ;
				// RoleAppPrm rows are identified by five columns, RepId, RoleId, AppId, AppPrmGUID
				// and RoleAppPrmToken, so this update needs seven parameters.
				Object[] prmP00BZ10;
				 prmP00BZ10 = new Object[] {
				new Object[]{"RoleAppPrmCreUser",System.Data.DbType.String,250,60} ,
				new Object[]{"RoleAppPrmUpdUser",System.Data.DbType.String,250,60} ,
				new Object[]{"RepId",System.Data.DbType.Int32,9,0} ,
				new Object[]{"RoleId",System.Data.DbType.Int64,12,0} ,
				new Object[]{"AppId",System.Data.DbType.Int64,12,0} ,
				new Object[]{"AppPrmGUID",System.Data.DbType.String,40,0} ,
				new Object[]{"RoleAppPrmToken",System.Data.DbType.String,254,0}
				} ;
				Object[] prmP00BZ11;
				 prmP00BZ11 = new Object[] {
				} ;
				Object[] prmP00BZ12;
				 prmP00BZ12 = new Object[] {
				new Object[]{"SecPolCreUser",System.Data.DbType.String,250,60} ,
				new Object[]{"SecPolUpdUser",System.Data.DbType.String,250,60} ,
				new Object[]{"RepId",System.Data.DbType.Int32,9,0} ,
				new Object[]{"SecPolId",System.Data.DbType.Int32,9,0}
				} ;
				Object[] prmP00BZ13;
				 prmP00BZ13 = new Object[] {
				} ;
				Object[] prmP00BZ14;
				 prmP00BZ14 = new Object[] {
				new Object[]{"AppCreUser",System.Data.DbType.String,250,60} ,
				new Object[]{"AppUpdUser",System.Data.DbType.String,250,60} ,
				new Object[]{"RepId",System.Data.DbType.Int32,9,0} ,
				new Object[]{"AppId",System.Data.DbType.Int64,12,0}
				} ;
				Object[] prmP00BZ15;
				 prmP00BZ15 = new Object[] {
				} ;
				Object[] prmP00BZ16;
				 prmP00BZ16 = new Object[] {
				new Object[]{"AppPrmCreUser",System.Data.DbType.String,250,60} ,
				new Object[]{"AppPrmUpdUser",System.Data.DbType.String,250,60} ,
				new Object[]{"RepId",System.Data.DbType.Int32,9,0} ,
				new Object[]{"AppId",System.Data.DbType.Int64,12,0} ,
				new Object[]{"AppPrmGUID",System.Data.DbType.String,40,0}
				} ;
				Object[] prmP00BZ17;
				 prmP00BZ17 = new Object[] {
				new Object[]{"RepCreUser",System.Data.DbType.String,250,60} ,
				new Object[]{"RepUpdUser",System.Data.DbType.String,250,60}
				} ;
				Object[] prmP00BZ18;
				 prmP00BZ18 = new Object[] {
				new Object[]{"RepConCreUser",System.Data.DbType.String,250,60} ,
				new Object[]{"RepConUpdUser",System.Data.DbType.String,250,60}
				} ;
				Object[] prmP00BZ19;
				 prmP00BZ19 = new Object[] {
				new Object[]{"AutTypeCreUser",System.Data.DbType.String,250,60} ,
				new Object[]{"AutTypeUpdUser",System.Data.DbType.String,250,60}
				} ;
				Object[] prmP00BZ20;
				 prmP00BZ20 = new Object[] {
				} ;
				// SysParVal comes before SysParId here because the UPDATE sets the value before
				// its WHERE names the id; the INSERT below takes them in the opposite order.
				Object[] prmP00BZ21;
				 prmP00BZ21 = new Object[] {
				new Object[]{"SysParVal",System.Data.DbType.String,254,0} ,
				new Object[]{"SysParId",System.Data.DbType.String,30,0}
				} ;
				Object[] prmP00BZ22;
				 prmP00BZ22 = new Object[] {
				new Object[]{"SysParId",System.Data.DbType.String,30,0} ,
				new Object[]{"SysParVal",System.Data.DbType.String,254,0}
				} ;
				// The single parameter is compared with a key P00BZ23 builds as lower(namespace),
				// a backslash, lower(auth type), a backslash and the trimmed but not lowered user
				// name; under MySQL's default backslash escaping, each '\\\\' in the C# text
				// becomes one backslash, so namespace 'Ns', type 'Local' and name 'Bob' give
				// ns\local\Bob.
				Object[] prmP00BZ23;
				 prmP00BZ23 = new Object[] {
				new Object[]{"AV19UserLogin",System.Data.DbType.String,250,60}
				} ;
				// Entry order is the cursor index used by getCursors, setParameters and
				// getResults, so entries must not move without matching changes there. The FOR
				// UPDATE reads lock the rows their paired updates then rewrite by primary key.
				// P00BZ22 is the only statement without the GX_MASKLOOPLOCK flag.
				def= new GeneXus.Data.NTier.ADO.CursorDef[] {
				new GeneXus.Data.NTier.ADO.CursorDef("P00BZ2", "SELECT `UserIsDlt`, `UserName`, `UserAutTypeName`, `UserNameSpace`, `UserGUID` FROM `User` WHERE (RTRIM(LTRIM(`UserNameSpace`)) = RTRIM(LTRIM(?))) AND (RTRIM(LTRIM(`UserAutTypeName`)) = 'local') AND (RTRIM(LTRIM(LOWER(`UserName`))) = RTRIM(LTRIM(LOWER(?)))) AND (`UserIsDlt` = 0) ORDER BY `UserGUID`  LIMIT 1", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ2,1,0,false,true ),
				new GeneXus.Data.NTier.ADO.CursorDef("P00BZ3", "UPDATE `User` SET `UserCreUser`=`UserGUID`, `UserUpdUser`=`UserGUID` ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ3)
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ4", "SELECT `UserMemRoleRoleId`, `UserMemRoleCreUser`, `UserMemRoleUpdUser`, `UserGUID`, `RepId` FROM `UserMemRole` ORDER BY `UserGUID`, `RepId`, `UserMemRoleRoleId`  FOR UPDATE ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ4,1,0,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ5", "UPDATE `UserMemRole` SET `UserMemRoleCreUser`=?, `UserMemRoleUpdUser`=?  WHERE `UserGUID` = ? AND `RepId` = ? AND `UserMemRoleRoleId` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ5)
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ6", "UPDATE `UserRepository` SET `UserRepCreUser`=`UserGUID`, `UserRepUpdUser`=`UserGUID` ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ6)
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ7", "SELECT `RoleName`, `RoleCreUser`, `RoleUpdUser`, `RepId`, `RoleId` FROM `Role` ORDER BY `RepId`, `RoleId`  FOR UPDATE ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ7,1,1,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ8", "UPDATE `Role` SET `RoleCreUser`=?, `RoleUpdUser`=?  WHERE `RepId` = ? AND `RoleId` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ8)
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ9", "SELECT `RoleAppPrmType`, `RoleAppPrmCreUser`, `RoleAppPrmUpdUser`, `RepId`, `RoleId`, `AppId`, `AppPrmGUID`, `RoleAppPrmToken` FROM `RoleAppPrm` ORDER BY `RepId`, `RoleId`, `AppId`, `AppPrmGUID`, `RoleAppPrmToken`  FOR UPDATE ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ9,1,0,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ10", "UPDATE `RoleAppPrm` SET `RoleAppPrmCreUser`=?, `RoleAppPrmUpdUser`=?  WHERE `RepId` = ? AND `RoleId` = ? AND `AppId` = ? AND `AppPrmGUID` = ? AND `RoleAppPrmToken` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ10)
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ11", "SELECT `SecPolName`, `SecPolCreUser`, `SecPolUpdUser`, `RepId`, `SecPolId` FROM `SecurityPolicy` ORDER BY `RepId`, `SecPolId`  FOR UPDATE ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ11,1,2,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ12", "UPDATE `SecurityPolicy` SET `SecPolCreUser`=?, `SecPolUpdUser`=?  WHERE `RepId` = ? AND `SecPolId` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ12)
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ13", "SELECT `AppName`, `AppCreUser`, `AppUpdUser`, `RepId`, `AppId` FROM `Application` ORDER BY `RepId`, `AppId`  FOR UPDATE ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ13,1,2,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ14", "UPDATE `Application` SET `AppCreUser`=?, `AppUpdUser`=?  WHERE `RepId` = ? AND `AppId` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ14)
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ15", "SELECT `AppPrmDsc`, `AppPrmCreUser`, `AppPrmUpdUser`, `RepId`, `AppId`, `AppPrmGUID` FROM `AppPermission` ORDER BY `RepId`, `AppId`, `AppPrmGUID`  FOR UPDATE ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ15,1,0,true,false )
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ16", "UPDATE `AppPermission` SET `AppPrmCreUser`=?, `AppPrmUpdUser`=?  WHERE `RepId` = ? AND `AppId` = ? AND `AppPrmGUID` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ16)
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ17", "UPDATE `Repository` SET `RepCreUser`=?, `RepUpdUser`=? ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ17)
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ18", "UPDATE `RepositoryConnection` SET `RepConCreUser`=?, `RepConUpdUser`=? ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ18)
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ19", "UPDATE `AuthenticationType` SET `AutTypeCreUser`=?, `AutTypeUpdUser`=? ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ19)
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ20", "SELECT `SysParId`, `SysParVal` FROM `SysPar` WHERE `SysParId` = 'GAMVersion' ORDER BY `SysParId`  FOR UPDATE ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ20,1,0,true,true )
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ21", "UPDATE `SysPar` SET `SysParVal`=?  WHERE `SysParId` = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ21)
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ22", "INSERT INTO `SysPar`(`SysParId`, `SysParVal`) VALUES(?, ?)", GxErrorMask.GX_NOMASK,prmP00BZ22)
				,new GeneXus.Data.NTier.ADO.CursorDef("P00BZ23", "SELECT `UserName`, `UserAutTypeName`, `UserNameSpace`, `UserGUID`, `UserIsDlt` FROM `User` WHERE CONCAT(CONCAT(CONCAT(CONCAT(RTRIM(LTRIM(LOWER(`UserNameSpace`))), '\\\\'), RTRIM(LTRIM(LOWER(`UserAutTypeName`)))), '\\\\'), RTRIM(LTRIM(`UserName`))) = ? ORDER BY `UserNameSpace`, `UserAutTypeName`, `UserName`, `UserIsDlt`  LIMIT 1", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ23,1,0,false,true )
				};
			}
		}

		/// <summary>
		/// Copies the current row of a SELECT cursor into buf, one single-element array per output,
		/// in select-list order; each nullable column is followed by a bool slot filled from
		/// wasNull, so buf positions run ahead of column numbers. Update cursors have no case and
		/// leave buf untouched.
		/// </summary>
		public  void getResults( int cursor ,  GeneXus.Data.NTier.IFieldGetter rslt ,  Object[] buf )
		{
			switch ( cursor )
			{
					// P00BZ2: UserIsDlt, UserName, auth type, namespace and UserGUID, with no null
					// flags.
					case 0 :
					((bool[]) buf[0])[0] = rslt.getBool(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getString(3, 60);
					((string[]) buf[3])[0] = rslt.getString(4, 60);
					((string[]) buf[4])[0] = rslt.getString(5, 40);
					return;
					// P00BZ4: the creator and updater columns each get a null flag, so UserGUID
					// lands in buf[5] and RepId in buf[6] although they are columns 4 and 5.
					case 2 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getVarchar(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getString(4, 40);
					((int[]) buf[6])[0] = rslt.getInt(5);
					return;
					// P00BZ7: RoleName and both user columns carry null flags, giving eight slots
					// for five columns.
					case 5 :
					((string[]) buf[0])[0] = rslt.getString(1, 254);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getVarchar(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getVarchar(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((int[]) buf[6])[0] = rslt.getInt(4);
					((long[]) buf[7])[0] = rslt.getLong(5);
					return;
					// P00BZ9: RoleAppPrmType is read as a one-character string, and the five key
					// columns fill buf[5] to buf[9].
					case 7 :
					((string[]) buf[0])[0] = rslt.getString(1, 1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getVarchar(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((int[]) buf[5])[0] = rslt.getInt(4);
					((long[]) buf[6])[0] = rslt.getLong(5);
					((long[]) buf[7])[0] = rslt.getLong(6);
					((string[]) buf[8])[0] = rslt.getString(7, 40);
					((string[]) buf[9])[0] = rslt.getString(8, 254);
					return;
					// P00BZ11: same layout as the Role read, except that SecPolId is an int,
					// matching its Int32 parameter in P00BZ12.
					case 9 :
					((string[]) buf[0])[0] = rslt.getString(1, 254);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getVarchar(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getVarchar(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((int[]) buf[6])[0] = rslt.getInt(4);
					((int[]) buf[7])[0] = rslt.getInt(5);
					return;
					// P00BZ13: AppId is a long, in line with the Int64 AppId parameter of P00BZ14.
					case 11 :
					((string[]) buf[0])[0] = rslt.getString(1, 254);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getVarchar(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getVarchar(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((int[]) buf[6])[0] = rslt.getInt(4);
					((long[]) buf[7])[0] = rslt.getLong(5);
					return;
					// P00BZ15: adds AppPrmGUID as a 40-character string in buf[8] after the two
					// numeric keys.
					case 13 :
					((string[]) buf[0])[0] = rslt.getString(1, 254);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getVarchar(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((string[]) buf[4])[0] = rslt.getVarchar(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((int[]) buf[6])[0] = rslt.getInt(4);
					((long[]) buf[7])[0] = rslt.getLong(5);
					((string[]) buf[8])[0] = rslt.getString(6, 40);
					return;
					// P00BZ20: only the id and value of the GAMVersion row, without null flags.
					case 18 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((string[]) buf[1])[0] = rslt.getString(2, 254);
					return;
					// P00BZ23: its select-list order differs from P00BZ2, so here UserName comes
					// first and UserIsDlt last.
					case 21 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getString(2, 60);
					((string[]) buf[2])[0] = rslt.getString(3, 60);
					((string[]) buf[3])[0] = rslt.getString(4, 40);
					((bool[]) buf[4])[0] = rslt.getBool(5);
					return;
			}
		}

		/// <summary>
		/// Binds the inputs of cursors that have placeholders, taking values from parms by
		/// position; statements without placeholders have no case. Each nullable text column is
		/// passed as a flag followed by its value, and a true flag binds SQL NULL as NVarChar and
		/// ignores the value slot.
		/// </summary>
		public  void setParameters( int cursor ,  GeneXus.Data.NTier.IFieldSetter stmt ,  Object[] parms )
		{
			switch ( cursor )
			{
					// Namespace then user name, as in the two placeholders of P00BZ2.
					case 0 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
					// The two nullable values take two slots each, so key values start at
					// parms[4]: with parms {true, "a", false, "b", "g1", 3, 7L}, the row with
					// UserGUID g1, RepId 3 and role 7 gets creator NULL and updater b.
					case 3 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , SqlDbType.NVarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , SqlDbType.NVarChar );
					}
					else
					{
						stmt.SetParameter(2, (string)parms[3]);
					}
					// The key slots must hold a string, an int and a long; a boxed value of
					// another type makes these casts throw InvalidCastException.
					stmt.SetParameter(3, (string)parms[4]);
					stmt.SetParameter(4, (int)parms[5]);
					stmt.SetParameter(5, (long)parms[6]);
					return;
					// P00BZ8 on Role: the same two nullable values, then RepId and RoleId.
					case 6 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , SqlDbType.NVarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , SqlDbType.NVarChar );
					}
					else
					{
						stmt.SetParameter(2, (string)parms[3]);
					}
					stmt.SetParameter(3, (int)parms[4]);
					stmt.SetParameter(4, (long)parms[5]);
					return;
					// P00BZ10: after the two nullable values come all five RoleAppPrm key columns,
					// filling parms[4] to parms[8].
					case 8 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , SqlDbType.NVarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , SqlDbType.NVarChar );
					}
					else
					{
						stmt.SetParameter(2, (string)parms[3]);
					}
					stmt.SetParameter(3, (int)parms[4]);
					stmt.SetParameter(4, (long)parms[5]);
					stmt.SetParameter(5, (long)parms[6]);
					stmt.SetParameter(6, (string)parms[7]);
					stmt.SetParameter(7, (string)parms[8]);
					return;
					// P00BZ12: SecPolId is bound as an int, unlike the long ids of Role and
					// Application.
					case 10 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , SqlDbType.NVarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , SqlDbType.NVarChar );
					}
					else
					{
						stmt.SetParameter(2, (string)parms[3]);
					}
					stmt.SetParameter(3, (int)parms[4]);
					stmt.SetParameter(4, (int)parms[5]);
					return;
					// P00BZ14 on Application: RepId and AppId.
					case 12 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , SqlDbType.NVarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , SqlDbType.NVarChar );
					}
					else
					{
						stmt.SetParameter(2, (string)parms[3]);
					}
					stmt.SetParameter(3, (int)parms[4]);
					stmt.SetParameter(4, (long)parms[5]);
					return;
					// P00BZ16: the AppPermission key adds AppPrmGUID as the fifth parameter.
					case 14 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , SqlDbType.NVarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , SqlDbType.NVarChar );
					}
					else
					{
						stmt.SetParameter(2, (string)parms[3]);
					}
					stmt.SetParameter(3, (int)parms[4]);
					stmt.SetParameter(4, (long)parms[5]);
					stmt.SetParameter(5, (string)parms[6]);
					return;
					// Cases 15 to 17 bind two values without a null flag, unlike the keyed
					// updates, and each statement writes them to every row of its table.
					case 15 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
					case 16 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
					case 17 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
					// P00BZ21: the value first, then the id for the WHERE clause.
					case 19 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
					// P00BZ22 takes the id then the value, the reverse of case 19.
					case 20 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
					// Only the composed login key; its namespace and type parts must already be
					// lowercase to match P00BZ23, since only the name part keeps its case.
					case 21 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
			}
		}

		/// <summary>
		/// Names the data store, GAM, that these statements run against.
		/// </summary>
		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
