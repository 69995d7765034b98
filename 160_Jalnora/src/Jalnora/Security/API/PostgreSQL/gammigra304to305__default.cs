/*
 * Supplies the PostgreSQL statements for the GAM store and the mapping of their parameters and
 * result columns. The statements read, update or insert the GAMVersion row of SysPar, look up a
 * local administrator by namespace and name, and look up a user by a namespace\type\name login.
 * Others rewrite the creator and updater columns of the user, membership, role, permission,
 * policy, application, repository, connection and authentication type tables. getCursors wraps
 * each definition of cursorDefinitions at its index, and getResults and setParameters switch on
 * that same index to move values between the caller's buffers and the statement.
 */
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Search;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;
namespace Jalnora.Security.API.PostgreSQL {
	/// <summary>
	/// One statement index is shared by getCursors, getResults and setParameters, so inserting or
	/// removing a statement shifts every later case label in all three.
	/// </summary>
	public class gammigra304to305__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Static, so it is built once and then shared by every instance; cursorDefinitions fills
		/// it only while it is still null.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			// Has to run first, because def stays null until the first call and the wrappers below
			// index into it.
			cursorDefinitions();
			// Index n wraps def[n], the statement named P00BZ(n+2): P00BZ2 is cursor 0 and P00BZ23
			// is cursor 21. A SELECT gets a ForEachCursor that yields rows; each UPDATE or INSERT
			// gets an UpdateCursor.
			Cursor[] cursors = new Cursor[22];
			cursors[0] = new ForEachCursor(def[0]);
			cursors[1] = new UpdateCursor(def[1]);
			cursors[2] = new UpdateCursor(def[2]);
			cursors[3] = new ForEachCursor(def[3]);
			cursors[4] = new UpdateCursor(def[4]);
			cursors[5] = new ForEachCursor(def[5]);
			cursors[6] = new UpdateCursor(def[6]);
			cursors[7] = new UpdateCursor(def[7]);
			cursors[8] = new ForEachCursor(def[8]);
			cursors[9] = new UpdateCursor(def[9]);
			cursors[10] = new ForEachCursor(def[10]);
			cursors[11] = new UpdateCursor(def[11]);
			cursors[12] = new ForEachCursor(def[12]);
			cursors[13] = new UpdateCursor(def[13]);
			cursors[14] = new ForEachCursor(def[14]);
			cursors[15] = new UpdateCursor(def[15]);
			cursors[16] = new ForEachCursor(def[16]);
			cursors[17] = new UpdateCursor(def[17]);
			cursors[18] = new UpdateCursor(def[18]);
			cursors[19] = new UpdateCursor(def[19]);
			cursors[20] = new UpdateCursor(def[20]);
			cursors[21] = new ForEachCursor(def[21]);
			return cursors;
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Each descriptor lists a statement's parameters in placeholder order, starting
				// with name, type and length; the empty lists belong to statements with no
				// placeholders.
				Object[] prmP00BZ2;
				prmP00BZ2 = new Object[] {
				};
				// SysParVal comes first here because the UPDATE's SET placeholder precedes its
				// WHERE placeholder; the INSERT's list below is the other way round.
				Object[] prmP00BZ3;
				prmP00BZ3 = new Object[] {
				new Object[] {"SysParVal",GXType.Char,254,0} ,
				new Object[] {"SysParId",GXType.Char,30,0}
				};
				Object[] prmP00BZ4;
				prmP00BZ4 = new Object[] {
				new Object[] {"SysParId",GXType.Char,30,0} ,
				new Object[] {"SysParVal",GXType.Char,254,0}
				};
				Object[] prmP00BZ5;
				// The namespace is a fixed char of 60 and the name a variable text of 100; the
				// query trims both sides, so padding from the fixed length does not stop a match.
				prmP00BZ5 = new Object[] {
				new Object[] {"AV14Repo_1Namespace",GXType.NChar,60,0} ,
				new Object[] {"AV14Repo_2Administratoruserna",GXType.NVarChar,100,60}
				};
				Object[] prmP00BZ6;
				prmP00BZ6 = new Object[] {
				};
				Object[] prmP00BZ7;
				prmP00BZ7 = new Object[] {
				};
				Object[] prmP00BZ8;
				// The two user columns come first, as in the SET clause, then the three key
				// columns in WHERE order.
				prmP00BZ8 = new Object[] {
				new Object[] {"UserMemRoleCreUser",GXType.VarChar,250,60} ,
				new Object[] {"UserMemRoleUpdUser",GXType.VarChar,250,60} ,
				new Object[] {"UserGUID",GXType.Char,40,0} ,
				new Object[] {"RepId",GXType.Int32,9,0} ,
				new Object[] {"UserMemRoleRoleId",GXType.Number,12,0}
				};
				Object[] prmP00BZ9;
				prmP00BZ9 = new Object[] {
				};
				Object[] prmP00BZ10;
				prmP00BZ10 = new Object[] {
				};
				Object[] prmP00BZ11;
				prmP00BZ11 = new Object[] {
				new Object[] {"RoleCreUser",GXType.VarChar,250,60} ,
				new Object[] {"RoleUpdUser",GXType.VarChar,250,60} ,
				new Object[] {"RepId",GXType.Int32,9,0} ,
				new Object[] {"RoleId",GXType.Number,12,0}
				};
				Object[] prmP00BZ12;
				prmP00BZ12 = new Object[] {
				};
				Object[] prmP00BZ13;
				prmP00BZ13 = new Object[] {
				new Object[] {"RoleAppPrmCreUser",GXType.VarChar,250,60} ,
				new Object[] {"RoleAppPrmUpdUser",GXType.VarChar,250,60} ,
				new Object[] {"RepId",GXType.Int32,9,0} ,
				new Object[] {"RoleId",GXType.Number,12,0} ,
				new Object[] {"AppId",GXType.Number,12,0} ,
				new Object[] {"AppPrmGUID",GXType.Char,40,0} ,
				new Object[] {"RoleAppPrmToken",GXType.Char,254,0}
				};
				Object[] prmP00BZ14;
				prmP00BZ14 = new Object[] {
				};
				Object[] prmP00BZ15;
				prmP00BZ15 = new Object[] {
				new Object[] {"SecPolCreUser",GXType.VarChar,250,60} ,
				new Object[] {"SecPolUpdUser",GXType.VarChar,250,60} ,
				new Object[] {"RepId",GXType.Int32,9,0} ,
				new Object[] {"SecPolId",GXType.Int32,9,0}
				};
				Object[] prmP00BZ16;
				prmP00BZ16 = new Object[] {
				};
				Object[] prmP00BZ17;
				prmP00BZ17 = new Object[] {
				new Object[] {"AppCreUser",GXType.VarChar,250,60} ,
				new Object[] {"AppUpdUser",GXType.VarChar,250,60} ,
				new Object[] {"RepId",GXType.Int32,9,0} ,
				new Object[] {"AppId",GXType.Number,12,0}
				};
				Object[] prmP00BZ18;
				prmP00BZ18 = new Object[] {
				};
				Object[] prmP00BZ19;
				prmP00BZ19 = new Object[] {
				new Object[] {"AppPrmCreUser",GXType.VarChar,250,60} ,
				new Object[] {"AppPrmUpdUser",GXType.VarChar,250,60} ,
				new Object[] {"RepId",GXType.Int32,9,0} ,
				new Object[] {"AppId",GXType.Number,12,0} ,
				new Object[] {"AppPrmGUID",GXType.Char,40,0}
				};
				// The Repository, RepositoryConnection and AuthenticationType updates take only
				// the two values and no key, so one run sets every row of the table to the same
				// creator and updater.
				Object[] prmP00BZ20;
				prmP00BZ20 = new Object[] {
				new Object[] {"RepCreUser",GXType.VarChar,250,60} ,
				new Object[] {"RepUpdUser",GXType.VarChar,250,60}
				};
				Object[] prmP00BZ21;
				prmP00BZ21 = new Object[] {
				new Object[] {"RepConCreUser",GXType.VarChar,250,60} ,
				new Object[] {"RepConUpdUser",GXType.VarChar,250,60}
				};
				Object[] prmP00BZ22;
				prmP00BZ22 = new Object[] {
				new Object[] {"AutTypeCreUser",GXType.VarChar,250,60} ,
				new Object[] {"AutTypeUpdUser",GXType.VarChar,250,60}
				};
				Object[] prmP00BZ23;
				// The login is compared exactly as given, with no trimming or lowering, against
				// lower(namespace)\lower(type)\name; for example namespace "NS", type "Local" and
				// name "Admin" match only "ns\local\Admin".
				prmP00BZ23 = new Object[] {
				new Object[] {"AV19UserLogin",GXType.NVarChar,250,60}
				};
				// The SELECT ... FOR UPDATE ... NOWAIT queries lock the rows they read. With
				// NOWAIT, PostgreSQL raises an error at once if another session holds one of those
				// rows, instead of waiting. Each such query is paired with the UPDATE that follows
				// it, which rewrites the rows by their full primary key.
				def= new CursorDef[] {
						new CursorDef("P00BZ2", "SELECT SysParId, SysParVal FROM SysPar WHERE SysParId = N'GAMVersion' ORDER BY SysParId  FOR UPDATE NOWAIT",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ2,1,0,true,true )
						,new CursorDef("P00BZ3", "UPDATE SysPar SET SysParVal=:SysParVal  WHERE SysParId = :SysParId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ3)
						,new CursorDef("P00BZ4", "INSERT INTO SysPar(SysParId, SysParVal) VALUES(:SysParId, :SysParVal)", GxErrorMask.GX_NOMASK,prmP00BZ4)
						,new CursorDef("P00BZ5", "SELECT UserIsDlt, UserName, UserAutTypeName, UserNameSpace, UserGUID FROM \"User\" WHERE (RTRIM(LTRIM(UserNameSpace)) = RTRIM(LTRIM(:AV14Repo_1Namespace))) AND (RTRIM(LTRIM(UserAutTypeName)) = N'local') AND (RTRIM(LTRIM(LOWER(UserName))) = RTRIM(LTRIM(LOWER(:AV14Repo_2Administratoruserna)))) AND (UserIsDlt = FALSE) ORDER BY UserGUID LIMIT 1",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ5,1,0,false,true )
						,new CursorDef("P00BZ6", "UPDATE \"User\" SET UserCreUser=UserGUID, UserUpdUser=UserGUID ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ6)
						,new CursorDef("P00BZ7", "SELECT UserMemRoleRoleId, UserMemRoleCreUser, UserMemRoleUpdUser, UserGUID, RepId FROM UserMemRole ORDER BY UserGUID, RepId, UserMemRoleRoleId  FOR UPDATE NOWAIT",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ7,1,0,true,false )
						,new CursorDef("P00BZ8", "UPDATE UserMemRole SET UserMemRoleCreUser=:UserMemRoleCreUser, UserMemRoleUpdUser=:UserMemRoleUpdUser  WHERE UserGUID = :UserGUID AND RepId = :RepId AND UserMemRoleRoleId = :UserMemRoleRoleId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ8)
						,new CursorDef("P00BZ9", "UPDATE UserRepository SET UserRepCreUser=UserGUID, UserRepUpdUser=UserGUID ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ9)
						,new CursorDef("P00BZ10", "SELECT RoleName, RoleCreUser, RoleUpdUser, RepId, RoleId FROM Role ORDER BY RepId, RoleId  FOR UPDATE NOWAIT",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ10,1,1,true,false )
						,new CursorDef("P00BZ11", "UPDATE Role SET RoleCreUser=:RoleCreUser, RoleUpdUser=:RoleUpdUser  WHERE RepId = :RepId AND RoleId = :RoleId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ11)
						,new CursorDef("P00BZ12", "SELECT RoleAppPrmType, RoleAppPrmCreUser, RoleAppPrmUpdUser, RepId, RoleId, AppId, AppPrmGUID, RoleAppPrmToken FROM RoleAppPrm ORDER BY RepId, RoleId, AppId, AppPrmGUID, RoleAppPrmToken  FOR UPDATE NOWAIT",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ12,1,0,true,false )
						,new CursorDef("P00BZ13", "UPDATE RoleAppPrm SET RoleAppPrmCreUser=:RoleAppPrmCreUser, RoleAppPrmUpdUser=:RoleAppPrmUpdUser  WHERE RepId = :RepId AND RoleId = :RoleId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND RoleAppPrmToken = :RoleAppPrmToken", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ13)
						,new CursorDef("P00BZ14", "SELECT SecPolName, SecPolCreUser, SecPolUpdUser, RepId, SecPolId FROM SecurityPolicy ORDER BY RepId, SecPolId  FOR UPDATE NOWAIT",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ14,1,2,true,false )
						,new CursorDef("P00BZ15", "UPDATE SecurityPolicy SET SecPolCreUser=:SecPolCreUser, SecPolUpdUser=:SecPolUpdUser  WHERE RepId = :RepId AND SecPolId = :SecPolId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ15)
						,new CursorDef("P00BZ16", "SELECT AppName, AppCreUser, AppUpdUser, RepId, AppId FROM Application ORDER BY RepId, AppId  FOR UPDATE NOWAIT",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ16,1,2,true,false )
						,new CursorDef("P00BZ17", "UPDATE Application SET AppCreUser=:AppCreUser, AppUpdUser=:AppUpdUser  WHERE RepId = :RepId AND AppId = :AppId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ17)
						,new CursorDef("P00BZ18", "SELECT AppPrmDsc, AppPrmCreUser, AppPrmUpdUser, RepId, AppId, AppPrmGUID FROM AppPermission ORDER BY RepId, AppId, AppPrmGUID  FOR UPDATE NOWAIT",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ18,1,0,true,false )
						,new CursorDef("P00BZ19", "UPDATE AppPermission SET AppPrmCreUser=:AppPrmCreUser, AppPrmUpdUser=:AppPrmUpdUser  WHERE RepId = :RepId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ19)
						,new CursorDef("P00BZ20", "UPDATE Repository SET RepCreUser=:RepCreUser, RepUpdUser=:RepUpdUser ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ20)
						,new CursorDef("P00BZ21", "UPDATE RepositoryConnection SET RepConCreUser=:RepConCreUser, RepConUpdUser=:RepConUpdUser ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ21)
						,new CursorDef("P00BZ22", "UPDATE AuthenticationType SET AutTypeCreUser=:AutTypeCreUser, AutTypeUpdUser=:AutTypeUpdUser ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ22)
						,new CursorDef("P00BZ23", "SELECT UserName, UserAutTypeName, UserNameSpace, UserGUID, UserIsDlt FROM \"User\" WHERE RTRIM(LTRIM(LOWER(UserNameSpace))) || N'\\' || RTRIM(LTRIM(LOWER(UserAutTypeName))) || N'\\' || RTRIM(LTRIM(UserName)) = :AV19UserLogin ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt LIMIT 1",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ23,1,0,false,true )
					};
			}
		}

		/// <summary>
		/// Copies the current row of a SELECT into the caller's buffers, slot i taking column i+1.
		/// Each slot's array type must match the getter used, or the cast fails. The UPDATE and
		/// INSERT cursors have no case and read nothing.
		/// </summary>
		public void getResults( int cursor ,
                                 IFieldGetter rslt ,
                                 Object[] buf )
		{
			switch ( cursor )
			{
					// SysParId and SysParVal are read as fixed strings of 30 and 254, the lengths
					// their parameters declare.
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 30);
						((string[]) buf[1])[0] = rslt.getString(2, 254);
						return;
					// This is the administrator lookup. LIMIT 1 applies after the ORDER BY UserGUID,
					// so at most one row comes back, and it is the one with the lowest GUID.
					case 3 :
						((bool[]) buf[0])[0] = rslt.getBool(1);
						((string[]) buf[1])[0] = rslt.getVarchar(2);
						((string[]) buf[2])[0] = rslt.getString(3, 60);
						((string[]) buf[3])[0] = rslt.getString(4, 60);
						((string[]) buf[4])[0] = rslt.getString(5, 40);
						return;
					// The role id lands in slot 0 as a long and RepId in slot 6 as an int. Each
					// user column that can be NULL is followed by a slot holding wasNull, so a
					// caller can tell a NULL from an empty text.
					case 5 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((string[]) buf[1])[0] = rslt.getVarchar(2);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						((string[]) buf[3])[0] = rslt.getVarchar(3);
						((bool[]) buf[4])[0] = rslt.wasNull(3);
						((string[]) buf[5])[0] = rslt.getString(4, 40);
						((int[]) buf[6])[0] = rslt.getInt(5);
						return;
					// Name, creator and updater each carry a null flag; RepId is read as an int
					// and RoleId as a long, the same types cursor 9 binds for its keys.
					case 8 :
						((string[]) buf[0])[0] = rslt.getString(1, 254);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((string[]) buf[2])[0] = rslt.getVarchar(2);
						((bool[]) buf[3])[0] = rslt.wasNull(2);
						((string[]) buf[4])[0] = rslt.getVarchar(3);
						((bool[]) buf[5])[0] = rslt.wasNull(3);
						((int[]) buf[6])[0] = rslt.getInt(4);
						((long[]) buf[7])[0] = rslt.getLong(5);
						return;
					// RoleAppPrmType is read as a single char with no null flag; slots 5 to 9 hold
					// the five keys in the order cursor 11's WHERE binds them.
					case 10 :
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
					// Both keys here are ints, unlike the role and application reads, where the
					// second key is a long.
					case 12 :
						((string[]) buf[0])[0] = rslt.getString(1, 254);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((string[]) buf[2])[0] = rslt.getVarchar(2);
						((bool[]) buf[3])[0] = rslt.wasNull(2);
						((string[]) buf[4])[0] = rslt.getVarchar(3);
						((bool[]) buf[5])[0] = rslt.wasNull(3);
						((int[]) buf[6])[0] = rslt.getInt(4);
						((int[]) buf[7])[0] = rslt.getInt(5);
						return;
					// This has the same shape as the role read: name, creator and updater with
					// flags, then RepId as an int and AppId as a long.
					case 14 :
						((string[]) buf[0])[0] = rslt.getString(1, 254);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((string[]) buf[2])[0] = rslt.getVarchar(2);
						((bool[]) buf[3])[0] = rslt.wasNull(2);
						((string[]) buf[4])[0] = rslt.getVarchar(3);
						((bool[]) buf[5])[0] = rslt.wasNull(3);
						((int[]) buf[6])[0] = rslt.getInt(4);
						((long[]) buf[7])[0] = rslt.getLong(5);
						return;
					// The permission GUID is read as a fixed string of 40; it is the third key in
					// cursor 17's WHERE.
					case 16 :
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
					// UserIsDlt is read last here but first in the administrator lookup at index
					// 3, because slot order follows each SELECT's column list.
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
		/// Binds parms to placeholders by position, from 1 upward, in the order they appear in the
		/// SQL. Cursors with no case have no placeholders.
		/// </summary>
		public void setParameters( int cursor ,
                                    IFieldSetter stmt ,
                                    Object[] parms )
		{
			switch ( cursor )
			{
					// parms[0] is the value and parms[1] the id, following the UPDATE's
					// SET-then-WHERE order; they are swapped relative to the INSERT below.
					case 1 :
						stmt.SetParameterChar(1, (string)parms[0]);
						stmt.SetParameterChar(2, (string)parms[1]);
						return;
					// This is INSERT order: parms[0] is SysParId and parms[1] is SysParVal.
					case 2 :
						stmt.SetParameterChar(1, (string)parms[0]);
						stmt.SetParameterChar(2, (string)parms[1]);
						return;
					// The namespace is bound as a fixed char and the administrator name as
					// variable text; the trimming and lowering happen in the SQL, not here.
					case 3 :
						stmt.SetParameterChar(1, (string)parms[0]);
						stmt.SetParameterVChar(2, (string)parms[1]);
						return;
					// parms holds seven entries for five placeholders: a flag and a value for each
					// user column, then UserGUID, RepId and the role id. A true flag writes NULL
					// and leaves its value unused.
					case 6 :
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(1, (string)parms[1]);
						}
						if ( (bool)parms[2] )
						{
							stmt.setNull( 2 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(2, (string)parms[3]);
						}
						// The keys start at parms[4] because each of the two nullable columns used
						// two entries before them.
						stmt.SetParameterChar(3, (string)parms[4]);
						stmt.SetParameter(4, (int)parms[5]);
						stmt.SetParameter(5, (long)parms[6]);
						return;
					// This uses the same flag-then-value pairs, then RepId as an int and RoleId as
					// a long: six entries for four placeholders.
					case 9 :
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(1, (string)parms[1]);
						}
						if ( (bool)parms[2] )
						{
							stmt.setNull( 2 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(2, (string)parms[3]);
						}
						stmt.SetParameter(3, (int)parms[4]);
						stmt.SetParameter(4, (long)parms[5]);
						return;
					// Nine entries fill seven placeholders; the token at parms[8] goes to the last
					// WHERE placeholder.
					case 11 :
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(1, (string)parms[1]);
						}
						if ( (bool)parms[2] )
						{
							stmt.setNull( 2 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(2, (string)parms[3]);
						}
						stmt.SetParameter(3, (int)parms[4]);
						stmt.SetParameter(4, (long)parms[5]);
						stmt.SetParameter(5, (long)parms[6]);
						stmt.SetParameterChar(6, (string)parms[7]);
						stmt.SetParameterChar(7, (string)parms[8]);
						return;
					// Both keys are unboxed as int, so SecPolId must arrive boxed as an int; a
					// boxed long would fail the cast.
					case 13 :
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(1, (string)parms[1]);
						}
						if ( (bool)parms[2] )
						{
							stmt.setNull( 2 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(2, (string)parms[3]);
						}
						stmt.SetParameter(3, (int)parms[4]);
						stmt.SetParameter(4, (int)parms[5]);
						return;
					// AppId is unboxed as a long, so a caller must pass it as a long, not an int.
					case 15 :
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(1, (string)parms[1]);
						}
						if ( (bool)parms[2] )
						{
							stmt.setNull( 2 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(2, (string)parms[3]);
						}
						stmt.SetParameter(3, (int)parms[4]);
						stmt.SetParameter(4, (long)parms[5]);
						return;
					// The permission GUID at parms[6] is bound as a fixed char, after RepId and
					// AppId.
					case 17 :
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(1, (string)parms[1]);
						}
						if ( (bool)parms[2] )
						{
							stmt.setNull( 2 , SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(2, (string)parms[3]);
						}
						stmt.SetParameter(3, (int)parms[4]);
						stmt.SetParameter(4, (long)parms[5]);
						stmt.SetParameterChar(5, (string)parms[6]);
						return;
					// These three whole-table updates (cases 18 to 20) take plain values with no
					// null flags, so parms[0] and parms[1] are always written as given.
					case 18 :
						stmt.SetParameterVChar(1, (string)parms[0]);
						stmt.SetParameterVChar(2, (string)parms[1]);
						return;
					case 19 :
						stmt.SetParameterVChar(1, (string)parms[0]);
						stmt.SetParameterVChar(2, (string)parms[1]);
						return;
					case 20 :
						stmt.SetParameterVChar(1, (string)parms[0]);
						stmt.SetParameterVChar(2, (string)parms[1]);
						return;
					// The single login text for the lookup at index 21.
					case 21 :
						stmt.SetParameterVChar(1, (string)parms[0]);
						return;
			}
		}

		/// <summary>
		/// Ties these statements to the data store named GAM.
		/// </summary>
		public string getDataStoreName()
		{
			return "GAM";
		}

	}

}
