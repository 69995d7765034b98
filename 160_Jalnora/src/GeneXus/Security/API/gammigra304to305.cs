/*
 * Defines the SQL statements and row readers for the GAM store that rewrite creator and updater
 * columns across the gam tables, set the 'GAMVersion' system parameter, and look up users.
 * gammigra304to305__gam defines no statements and gammigra304to305__default defines 21. Most of
 * these come in pairs: a select that walks every row of one table in key order under FOR UPDATE,
 * and an update keyed on that same key that rewrites the row's two user columns. Other updates
 * rewrite whole tables at once. Parameters are declared per statement in the order its
 * placeholders appear, and a caller reads rows by passing a cursor's index to getResults.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
   using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data;
using GeneXus.Data.ADO;
namespace GeneXus.Security.API {
   /// <summary>
   /// This helper's lazily built definition array is empty, so getCursors returns no cursors and
   /// getResults has no case to read.
   /// </summary>
   public class gammigra304to305__gam : DataStoreHelperBase, IDataStoreHelper
   {
	   private static CursorDef[] def;
	   public ICursor[] getCursors( )
	   {
		   cursorDefinitions() ;
		   return new Cursor[] {
		 } ;
	   }

	   private  void cursorDefinitions( )
	   {
		   if ( def == null )
		   {
			   def = new CursorDef[] {
			   };
		   }
	   }

	   public  void getResults( int cursor ,
							   IFieldGetter rslt ,
							   Object[] buf )
	   {
		   switch ( cursor )
		   {
		  }
	   }

	   public override string getDataStoreName( )
	   {
			   return "GAM";
	   }

	   public gammigra304to305__gam( ) : base()
	   {
	   }
   }

   public class gammigra304to305__default : DataStoreHelperBase, IDataStoreHelper
   {
	   /// <summary>
	   /// The array is static and built lazily by cursorDefinitions, so every instance of this
	   /// helper shares one copy. Its order fixes the cursor indices used in getCursors and
	   /// getResults.
	   /// </summary>
	   private static CursorDef[] def;
	   public ICursor[] getCursors( )
	   {
		   cursorDefinitions() ;
		   // Position k wraps def[k] and must stay in step with it. The selects (0, 2, 5, 7, 9,
		   // 11, 13, 20) become ForEachCursor and all other positions become UpdateCursor. These
		   // positions are the cursor numbers getResults switches on.
		   return new Cursor[] {
		 new ForEachCursor(def[0]) ,
		 new UpdateCursor(def[1]) ,
		 new ForEachCursor(def[2])
		 ,new UpdateCursor(def[3])
		 ,new UpdateCursor(def[4])
		 ,new ForEachCursor(def[5])
		 ,new UpdateCursor(def[6])
		 ,new ForEachCursor(def[7])
		 ,new UpdateCursor(def[8])
		 ,new ForEachCursor(def[9])
		 ,new UpdateCursor(def[10])
		 ,new ForEachCursor(def[11])
		 ,new UpdateCursor(def[12])
		 ,new ForEachCursor(def[13])
		 ,new UpdateCursor(def[14])
		 ,new UpdateCursor(def[15])
		 ,new UpdateCursor(def[16])
		 ,new UpdateCursor(def[17])
		 ,new UpdateCursor(def[18])
		 ,new UpdateCursor(def[19])
		 ,new ForEachCursor(def[20])
		 } ;
	   }

	   /// <summary>
	   /// Builds def only on the first call. Each parameter array is named after the statement it
	   /// serves, whose index is two below its suffix: prmP00BZ2 goes with def[0] named P00BZ2, and
	   /// prmP00BZ22 with def[20].
	   /// </summary>
	   private  void cursorDefinitions( )
	   {
		   if ( def == null )
		   {
			   Object[] prmP00BZ2;
			   // P00BZ2 finds the administrator of a namespace. It requires the same namespace
			   // after trimming, authentication type 'local', a user name equal to the parameter
			   // ignoring case and surrounding spaces, and a row not marked deleted. Rows come
			   // ordered by UserGUID.
			   prmP00BZ2 = new Object[] {
				new ParDef("AV14Repo_1Namespace",GXType.Char,60,0) ,
				new ParDef("AV14Repo_2Administratoruserna",GXType.VarChar,100,60)
			   } ;
			   Object[] prmP00BZ3;
			   // P00BZ3 and P00BZ6 have no WHERE clause and no parameters. Every row's creator and
			   // updater columns are set to that same row's UserGUID.
			   prmP00BZ3 = new Object[] {
			   } ;
			   Object[] prmP00BZ4;
			   prmP00BZ4 = new Object[] {
			   } ;
			   Object[] prmP00BZ5;
			   // The two user columns are marked Nullable, matching the null flags the paired
			   // select returns for them. The key parameters follow in the same order as the
			   // select's ORDER BY.
			   prmP00BZ5 = new Object[] {
				new ParDef("UserMemRoleCreUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("UserMemRoleUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("UserGUID",GXType.Char,40,0) ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("UserMemRoleRoleId",GXType.Int64,12,0)
			   } ;
			   Object[] prmP00BZ6;
			   prmP00BZ6 = new Object[] {
			   } ;
			   Object[] prmP00BZ7;
			   prmP00BZ7 = new Object[] {
			   } ;
			   Object[] prmP00BZ8;
			   prmP00BZ8 = new Object[] {
				new ParDef("RoleCreUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("RoleUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("RoleId",GXType.Int64,12,0)
			   } ;
			   Object[] prmP00BZ9;
			   prmP00BZ9 = new Object[] {
			   } ;
			   Object[] prmP00BZ10;
			   prmP00BZ10 = new Object[] {
				new ParDef("RoleAppPrmCreUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("RoleAppPrmUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("RoleId",GXType.Int64,12,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0) ,
				new ParDef("RoleAppPrmToken",GXType.Char,254,0)
			   } ;
			   Object[] prmP00BZ11;
			   prmP00BZ11 = new Object[] {
			   } ;
			   Object[] prmP00BZ12;
			   prmP00BZ12 = new Object[] {
				new ParDef("SecPolCreUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("SecPolUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("SecPolId",GXType.Int32,9,0)
			   } ;
			   Object[] prmP00BZ13;
			   prmP00BZ13 = new Object[] {
			   } ;
			   Object[] prmP00BZ14;
			   prmP00BZ14 = new Object[] {
				new ParDef("AppCreUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("AppUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0)
			   } ;
			   Object[] prmP00BZ15;
			   prmP00BZ15 = new Object[] {
			   } ;
			   Object[] prmP00BZ16;
			   prmP00BZ16 = new Object[] {
				new ParDef("AppPrmCreUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("AppPrmUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppPrmGUID",GXType.Char,40,0)
			   } ;
			   Object[] prmP00BZ17;
			   // P00BZ17, P00BZ18 and P00BZ19 also update every row of their table. Unlike the
			   // user-table updates, they take the new values as parameters, and these parameters
			   // are not marked Nullable.
			   prmP00BZ17 = new Object[] {
				new ParDef("RepUpdUser",GXType.VarChar,250,60) ,
				new ParDef("RepCreUser",GXType.VarChar,250,60)
			   } ;
			   Object[] prmP00BZ18;
			   prmP00BZ18 = new Object[] {
				new ParDef("RepConUpdUser",GXType.VarChar,250,60) ,
				new ParDef("RepConCreUser",GXType.VarChar,250,60)
			   } ;
			   Object[] prmP00BZ19;
			   prmP00BZ19 = new Object[] {
				new ParDef("AutTypeUpdUser",GXType.VarChar,250,60) ,
				new ParDef("AutTypeCreUser",GXType.VarChar,250,60)
			   } ;
			   Object[] prmP00BZ20;
			   // P00BZ20 writes a literal value into the 'GAMVersion' row of SysPar and takes no
			   // parameters. It changes nothing when that row does not exist.
			   prmP00BZ20 = new Object[] {
			   } ;
			   Object[] prmP00BZ21;
			   // P00BZ21 inserts one SysPar row from an id of up to 30 characters and a value of
			   // up to 254.
			   prmP00BZ21 = new Object[] {
				new ParDef("SysParId",GXType.Char,30,0) ,
				new ParDef("SysParVal",GXType.Char,254,0)
			   } ;
			   Object[] prmP00BZ22;
			   // P00BZ22 matches a login of the form namespace\type\name: namespace and type are
			   // trimmed and lowercased, while the name is only trimmed. With namespace "NS ",
			   // type "Local" and name "Admin", the built key is "ns\local\Admin", so the
			   // parameter must already use that case.
			   prmP00BZ22 = new Object[] {
				new ParDef("AV19UserLogin",GXType.VarChar,250,60)
			   } ;
			   // Each per-row update runs inside SAVEPOINT gxupdate and RELEASE SAVEPOINT in one
			   // command, with GX_ROLLBACKSAVEPOINT, so a failing row can be rolled back to the
			   // savepoint without losing earlier work in the transaction. Its WHERE clause uses
			   // exactly the key columns its paired select orders by; for example, UserMemRole
			   // uses UserGUID, RepId and UserMemRoleRoleId. "User" is quoted because it is a
			   // reserved word in SQL.
			   def= new CursorDef[] {
					new CursorDef("P00BZ2", "SELECT UserIsDlt, UserName, UserAutTypeName, UserNameSpace, UserGUID FROM gam.\"User\" WHERE (RTRIM(LTRIM(UserNameSpace)) = ( RTRIM(LTRIM(:AV14Repo_1Namespace)))) AND (RTRIM(LTRIM(UserAutTypeName)) = ( 'local')) AND (RTRIM(LTRIM(LOWER(UserName))) = ( RTRIM(LTRIM(LOWER(:AV14Repo_2Administratoruserna))))) AND (UserIsDlt = FALSE) ORDER BY UserGUID ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ2,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00BZ3", "UPDATE gam.\"User\" SET UserUpdUser=UserGUID, UserCreUser=UserGUID ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00BZ3)
					,new CursorDef("P00BZ4", "SELECT UserMemRoleRoleId, UserMemRoleCreUser, UserMemRoleUpdUser, UserGUID, RepId FROM gam.UserMemRole ORDER BY UserGUID, RepId, UserMemRoleRoleId  FOR UPDATE OF UserMemRole", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ4,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P00BZ5", "SAVEPOINT gxupdate;UPDATE gam.UserMemRole SET UserMemRoleCreUser=:UserMemRoleCreUser, UserMemRoleUpdUser=:UserMemRoleUpdUser  WHERE UserGUID = :UserGUID AND RepId = :RepId AND UserMemRoleRoleId = :UserMemRoleRoleId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00BZ5)
					,new CursorDef("P00BZ6", "UPDATE gam.UserRepository SET UserRepUpdUser=UserGUID, UserRepCreUser=UserGUID ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00BZ6)
					,new CursorDef("P00BZ7", "SELECT RoleName, RoleCreUser, RoleUpdUser, RepId, RoleId FROM gam.Role ORDER BY RepId, RoleId  FOR UPDATE OF Role", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ7,1, GxCacheFrequency.TIME_TO_TIME ,true,false )
					,new CursorDef("P00BZ8", "SAVEPOINT gxupdate;UPDATE gam.Role SET RoleCreUser=:RoleCreUser, RoleUpdUser=:RoleUpdUser  WHERE RepId = :RepId AND RoleId = :RoleId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00BZ8)
					,new CursorDef("P00BZ9", "SELECT RoleAppPrmType, RoleAppPrmCreUser, RoleAppPrmUpdUser, RepId, RoleId, AppId, AppPrmGUID, RoleAppPrmToken FROM gam.RoleAppPrm ORDER BY RepId, RoleId, AppId, AppPrmGUID, RoleAppPrmToken  FOR UPDATE OF RoleAppPrm", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ9,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P00BZ10", "SAVEPOINT gxupdate;UPDATE gam.RoleAppPrm SET RoleAppPrmCreUser=:RoleAppPrmCreUser, RoleAppPrmUpdUser=:RoleAppPrmUpdUser  WHERE RepId = :RepId AND RoleId = :RoleId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID AND RoleAppPrmToken = :RoleAppPrmToken;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00BZ10)
					,new CursorDef("P00BZ11", "SELECT SecPolName, SecPolCreUser, SecPolUpdUser, RepId, SecPolId FROM gam.SecurityPolicy ORDER BY RepId, SecPolId  FOR UPDATE OF SecurityPolicy", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ11,1, GxCacheFrequency.HARDLY_EVER ,true,false )
					,new CursorDef("P00BZ12", "SAVEPOINT gxupdate;UPDATE gam.SecurityPolicy SET SecPolCreUser=:SecPolCreUser, SecPolUpdUser=:SecPolUpdUser  WHERE RepId = :RepId AND SecPolId = :SecPolId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00BZ12)
					,new CursorDef("P00BZ13", "SELECT AppName, AppCreUser, AppUpdUser, RepId, AppId FROM gam.Application ORDER BY RepId, AppId  FOR UPDATE OF Application", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ13,1, GxCacheFrequency.HARDLY_EVER ,true,false )
					,new CursorDef("P00BZ14", "SAVEPOINT gxupdate;UPDATE gam.Application SET AppCreUser=:AppCreUser, AppUpdUser=:AppUpdUser  WHERE RepId = :RepId AND AppId = :AppId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00BZ14)
					,new CursorDef("P00BZ15", "SELECT AppPrmDsc, AppPrmCreUser, AppPrmUpdUser, RepId, AppId, AppPrmGUID FROM gam.AppPermission ORDER BY RepId, AppId, AppPrmGUID  FOR UPDATE OF AppPermission", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ15,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P00BZ16", "SAVEPOINT gxupdate;UPDATE gam.AppPermission SET AppPrmCreUser=:AppPrmCreUser, AppPrmUpdUser=:AppPrmUpdUser  WHERE RepId = :RepId AND AppId = :AppId AND AppPrmGUID = :AppPrmGUID;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00BZ16)
					,new CursorDef("P00BZ17", "UPDATE gam.Repository SET RepUpdUser=:RepUpdUser, RepCreUser=:RepCreUser ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00BZ17)
					,new CursorDef("P00BZ18", "UPDATE gam.RepositoryConnection SET RepConUpdUser=:RepConUpdUser, RepConCreUser=:RepConCreUser ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00BZ18)
					,new CursorDef("P00BZ19", "UPDATE gam.AuthenticationType SET AutTypeUpdUser=:AutTypeUpdUser, AutTypeCreUser=:AutTypeCreUser ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00BZ19)
					,new CursorDef("P00BZ20", "UPDATE gam.SysPar SET SysParVal='3.0.5'  WHERE SysParId = ( 'GAMVersion')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00BZ20)
					,new CursorDef("P00BZ21", "SAVEPOINT gxupdate;INSERT INTO gam.SysPar(SysParId, SysParVal) VALUES(:SysParId, :SysParVal);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_MASKLOOPLOCK,prmP00BZ21)
					,new CursorDef("P00BZ22", "SELECT UserName, UserAutTypeName, UserNameSpace, UserGUID, UserIsDlt FROM gam.\"User\" WHERE RTRIM(LTRIM(LOWER(UserNameSpace))) || '\\' || RTRIM(LTRIM(LOWER(UserAutTypeName))) || '\\' || RTRIM(LTRIM(UserName)) = ( :AV19UserLogin) ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BZ22,1, GxCacheFrequency.OFF ,false,true )
			  };
		   }
	   }

	   /// <summary>
	   /// Copies the current row of the given cursor into buf, where each slot is a one-element
	   /// array of the column's type. A nullable column takes two slots: its value, then its
	   /// wasNull flag. Fixed-width columns are read with their width, as in getString(5, 40) for
	   /// UserGUID. Update cursors have nothing to read; some have an empty case and others no
	   /// case, and either way buf is left untouched.
	   /// </summary>
	   public  void getResults( int cursor ,
							   IFieldGetter rslt ,
							   Object[] buf )
	   {
		   switch ( cursor )
		   {
				  // The P00BZ2 row fills five slots in SELECT order, and none of its columns
				  // carries a null flag.
				  case 0 :
					((bool[]) buf[0])[0] = rslt.getBool(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getString(3, 60);
					((string[]) buf[3])[0] = rslt.getString(4, 60);
					((string[]) buf[4])[0] = rslt.getString(5, 40);
					return;
					case 1 :
					 break;
					// The UserMemRole row puts the role id as a long, then creator and updater
					// each with a null flag, then UserGUID and RepId, filling slots 0 to 6.
					case 2 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((string[]) buf[3])[0] = rslt.getVarchar(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getString(4, 40);
					((int[]) buf[6])[0] = rslt.getInt(5);
					return;
					// In the Role row, RoleName (254 wide, nullable) comes first, so the key
					// columns RepId and RoleId land in slots 6 and 7.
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
					case 6 :
					 break;
					// In the RoleAppPrm row, RoleAppPrmType is a single character. The five key
					// columns fill slots 5 to 9 in the order the paired update binds them.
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
					case 8 :
					 break;
					// The SecurityPolicy row reads SecPolId as an int, matching the Int32 key
					// parameter of its update, whereas the other tables use long ids.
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
					case 10 :
					 break;
					// The Application row reads AppId as a long to fit the Int64 key parameter of
					// its update.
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
					case 12 :
					 break;
					// The AppPermission row fills nine slots, ending with the 40-character
					// AppPrmGUID that the paired update needs as part of its key.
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
					// The P00BZ22 row follows its SELECT list: the UserName varchar first, then
					// the fixed-width namespace, type and GUID, and the deleted flag last.
					case 20 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getString(2, 60);
					((string[]) buf[2])[0] = rslt.getString(3, 60);
					((string[]) buf[3])[0] = rslt.getString(4, 40);
					((bool[]) buf[4])[0] = rslt.getBool(5);
					return;
		  }
	   }

	   public override string getDataStoreName( )
	   {
			   return "GAM";
	   }

	   public gammigra304to305__default( ) : base()
	   {
	   }
   }

}
