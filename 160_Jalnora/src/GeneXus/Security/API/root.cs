/*
 * Defines the SQL statements for a migration step on the "GAM" data store, which ends by setting
 * the GAMVersion system parameter to '4.0.1'. Of the two helpers, one has no statements and the
 * other pairs locking SELECTs with UPDATE or INSERT statements. Those statements fill blank
 * passwords for device users, set GUIDs on two named menus and their options, fill blank
 * environment GUIDs, add environment 1 rows, set each application's current environment, and add
 * numbering rows. getCursors turns a lazily built static definition array into cursor objects. A
 * cursor's array position is the number that getResults uses to unpack fetched rows into caller
 * buffers.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.Linq;
using GeneXus;
using GeneXus.Application;
using GeneXus.Controls;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Storage;
using GeneXus.Messaging;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;

namespace GeneXus.Security.API
{
	/// <summary>
	/// Helper with no statements: every method returns empty results or does nothing, apart from
	/// naming the store.
	/// </summary>
	public class gammigra400to401internal__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Static, so the empty definition array is shared by all instances once created.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			// Runs the lazy initialisation like the other helper does, although the returned array
			// is always empty.
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[ ] {  };
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def = new GeneXus.Data.NTier.ADO.CursorDef[] {  };
			}
		}

		/// <summary>
		/// Empty because this helper defines no cursor whose rows could be read.
		/// </summary>
		public void getResults( int cursor ,
											 IFieldGetter rslt ,
											 Object[] buf )
		{
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

		public gammigra400to401internal__gam( ) : base()
		{
		}

		void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
															IFieldSetter stmt ,
															Object[] buf )
		{
			base.setParameters(cursor, stmt, buf);
		}
	}

	/// <summary>
	/// Helper holding the eighteen statements of the migration; each getCursors call wraps the
	/// shared definitions in new cursor objects.
	/// </summary>
	public class gammigra400to401internal__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Shared by all instances and filled on the first getCursors call; getResults and
		/// setParameters rely on its order.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Array position is the cursor number, so reordering these entries would break the
			// switch in getResults. ForEachCursor wraps statements that return rows; UpdateCursor
			// wraps those that return none.
			return new GeneXus.Data.NTier.ADO.Cursor[ ] {    new ForEachCursor(def[0]) ,new UpdateCursor(def[1])
				,new ForEachCursor(def[2]) ,new UpdateCursor(def[3])
				,new ForEachCursor(def[4]) ,new UpdateCursor(def[5])
				,new ForEachCursor(def[6]) ,new UpdateCursor(def[7])
				,new ForEachCursor(def[8]) ,new ForEachCursor(def[9])
				,new ForEachCursor(def[10]) ,new UpdateCursor(def[11])
				,new UpdateCursor(def[12]) ,new UpdateCursor(def[13])
				,new UpdateCursor(def[14]) ,new UpdateCursor(def[15])
				,new ForEachCursor(def[16]) ,new UpdateCursor(def[17])
			};
		}

		private void cursorDefinitions( )
		{
			// The null check means the definitions are built once per process rather than once per
			// call.
			if ( def == null )
			{
				 Object[] prmP00GZ2;
				 // Parameterless, as P00GZ2 selects device users by fixed conditions only.
				 prmP00GZ2 = new Object[] {
				} ;
				 Object[] prmP00GZ3;
				 // Each ParDef name matches a :name placeholder in P00GZ3; only the encryption
				 // value is marked as allowed to be NULL.
				 prmP00GZ3 = new Object[] {
				new ParDef("UserPwdEncryption",GXType.NChar,3,0){Nullable=true} ,
				new ParDef("UserPwd",GXType.NChar,254,0) ,
				new ParDef("UserGUID",GXType.NChar,40,0)
				} ;
				 Object[] prmP00GZ4;
				 prmP00GZ4 = new Object[] {
				} ;
				 Object[] prmP00GZ5;
				 // RepId, AppId and AppMnuId together form the key that picks the single menu row
				 // whose GUID is replaced.
				 prmP00GZ5 = new Object[] {
				new ParDef("AppMnuGUID",GXType.NChar,40,0) ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppMnuId",GXType.Int64,12,0)
				} ;
				 Object[] prmP00GZ6;
				 prmP00GZ6 = new Object[] {
				} ;
				 Object[] prmP00GZ7;
				 prmP00GZ7 = new Object[] {
				new ParDef("AppMnuGUID",GXType.NChar,40,0) ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppMnuId",GXType.Int64,12,0)
				} ;
				 Object[] prmP00GZ8;
				 prmP00GZ8 = new Object[] {
				} ;
				 Object[] prmP00GZ9;
				 // Same pattern for environments: a new GUID keyed by RepId, AppId and AppEnvId.
				 prmP00GZ9 = new Object[] {
				new ParDef("AppEnvGUID",GXType.NChar,40,0) ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppEnvId",GXType.Int64,12,0)
				} ;
				 Object[] prmP00GZ10;
				 prmP00GZ10 = new Object[] {
				} ;
				 Object[] prmP00GZ11;
				 // P00GZ11 reads every application with no filter, so it takes no parameters.
				 prmP00GZ11 = new Object[] {
				} ;
				 Object[] prmP00GZ12;
				 // Used by P00GZ12 to test whether the given application already has an
				 // environment with id 1.
				 prmP00GZ12 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0)
				} ;
				 Object[] prmP00GZ13;
				 // Supplies a complete environment row for P00GZ13; the Nullable flags mark the
				 // columns that may be written as NULL.
				 prmP00GZ13 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppEnvId",GXType.Int64,12,0) ,
				new ParDef("AppEnvGUID",GXType.NChar,40,0) ,
				new ParDef("AppEnvSrvHost",GXType.NChar,120,0) ,
				new ParDef("AppEnvSrvPort",GXType.Int32,5,0){Nullable=true} ,
				new ParDef("AppEnvSrvVirDir",GXType.NChar,120,0){Nullable=true} ,
				new ParDef("AppEnvSrvHttps",GXType.Boolean,4,0) ,
				new ParDef("AppEnvSrvPgmPac",GXType.NChar,254,0){Nullable=true} ,
				new ParDef("AppEnvSrvPgmExt",GXType.NChar,60,0){Nullable=true} ,
				new ParDef("AppEnvOrder",GXType.Int32,9,0) ,
				new ParDef("AppEnvName",GXType.NChar,120,0){Nullable=true} ,
				new ParDef("AppEnvCreDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("AppEnvCreUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("AppEnvUpdDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("AppEnvUpdUser",GXType.VarChar,250,60){Nullable=true}
				} ;
				 Object[] prmP00GZ14;
				 // Values for one ApplicationNum row; none of them is nullable.
				 prmP00GZ14 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppNumId",GXType.NChar,30,0) ,
				new ParDef("AppNumLast",GXType.Int64,12,0) ,
				new ParDef("AppNumDate",GXType.Date,8,0)
				} ;
				 Object[] prmP00GZ15;
				 // AppCurEnvId is nullable, so an application's current environment can be cleared
				 // as well as set.
				 prmP00GZ15 = new Object[] {
				new ParDef("AppCurEnvId",GXType.Int64,12,0){Nullable=true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0)
				} ;
				 Object[] prmP00GZ16;
				 // P00GZ16 embeds both the parameter id and the new value in its SQL text.
				 prmP00GZ16 = new Object[] {
				} ;
				 Object[] prmP00GZ17;
				 prmP00GZ17 = new Object[] {
				new ParDef("SysParId",GXType.NChar,30,0) ,
				new ParDef("SysParVal",GXType.NChar,254,0)
				} ;
				 Object[] prmP00GZ18;
				 // These names match the :AV10RepId, :AV11AppId and :AV9AppMnuId placeholders in
				 // P00GZ18 and select all options of one menu.
				 prmP00GZ18 = new Object[] {
				new ParDef("AV10RepId",GXType.Int32,9,0) ,
				new ParDef("AV11AppId",GXType.Int64,12,0) ,
				new ParDef("AV9AppMnuId",GXType.Int64,12,0)
				} ;
				 Object[] prmP00GZ19;
				 prmP00GZ19 = new Object[] {
				new ParDef("AppMnuOptGUID",GXType.NChar,40,0) ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppMnuId",GXType.Int64,12,0) ,
				new ParDef("AppMnuOptId",GXType.Int64,12,0)
				} ;
				 // Each writing statement except P00GZ16 runs between SAVEPOINT gxupdate and
				 // RELEASE SAVEPOINT, matching the GX_ROLLBACKSAVEPOINT mask. A failure can then
				 // roll back that one statement instead of the whole transaction. Every SELECT
				 // except P00GZ10 and P00GZ12 ends in FOR UPDATE, which locks the returned rows
				 // until the transaction ends. The tests of char_length(trim(trailing ' ' ...)) =
				 // 0 count an all-space value as empty, which matters because the fixed-length
				 // NChar columns are padded with spaces.
				 def = new GeneXus.Data.NTier.ADO.CursorDef[] {
				new CursorDef("P00GZ2", "SELECT UserPwdEncryption, UserPwd, UserIsDevice, UserName, UserGUID FROM gam.\"User\" WHERE (UserIsDevice) AND ((char_length(trim(trailing ' ' from UserPwd))=0) or (char_length(trim(trailing ' ' from UserPwdEncryption))=0)) ORDER BY UserGUID  FOR UPDATE OF \"User\"", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00GZ2,1, GxCacheFrequency.OFF ,true,false ),
				new CursorDef("P00GZ3", "SAVEPOINT gxupdate;UPDATE gam.\"User\" SET UserPwdEncryption=:UserPwdEncryption, UserPwd=:UserPwd  WHERE UserGUID = :UserGUID;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00GZ3)
				,new CursorDef("P00GZ4", "SELECT AppMnuName, AppMnuGUID, RepId, AppId, AppMnuId FROM gam.AppMenu WHERE AppMnuName = ( 'GAMBackendMainMenu') ORDER BY RepId, AppId, AppMnuId  FOR UPDATE OF AppMenu", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00GZ4,1, GxCacheFrequency.OFF ,true,false ),
				new CursorDef("P00GZ5", "SAVEPOINT gxupdate;UPDATE gam.AppMenu SET AppMnuGUID=:AppMnuGUID  WHERE RepId = :RepId AND AppId = :AppId AND AppMnuId = :AppMnuId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00GZ5)
				,new CursorDef("P00GZ6", "SELECT AppMnuName, AppMnuGUID, RepId, AppId, AppMnuId FROM gam.AppMenu WHERE AppMnuName = ( 'GAMBackendSettingsMenu') ORDER BY RepId, AppId, AppMnuId  FOR UPDATE OF AppMenu", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00GZ6,1, GxCacheFrequency.OFF ,true,false ),
				new CursorDef("P00GZ7", "SAVEPOINT gxupdate;UPDATE gam.AppMenu SET AppMnuGUID=:AppMnuGUID  WHERE RepId = :RepId AND AppId = :AppId AND AppMnuId = :AppMnuId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00GZ7)
				,new CursorDef("P00GZ8", "SELECT AppEnvGUID, RepId, AppId, AppEnvId FROM gam.AppEnvironment WHERE (char_length(trim(trailing ' ' from AppEnvGUID))=0) ORDER BY RepId, AppId, AppEnvId  FOR UPDATE OF AppEnvironment", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00GZ8,1, GxCacheFrequency.OFF ,true,false ),
				new CursorDef("P00GZ9", "SAVEPOINT gxupdate;UPDATE gam.AppEnvironment SET AppEnvGUID=:AppEnvGUID  WHERE RepId = :RepId AND AppId = :AppId AND AppEnvId = :AppEnvId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00GZ9)
				,new CursorDef("P00GZ10", "SELECT AppEnvSrvVirDir, AppEnvName, AppEnvId, RepId, AppEnvSrvHttps, AppEnvSrvHost, AppEnvSrvPort, AppEnvSrvPgmPac, AppEnvSrvPgmExt, AppId FROM gam.AppEnvironment WHERE (Not (char_length(trim(trailing ' ' from AppEnvName))=0)) AND (Not (char_length(trim(trailing ' ' from AppEnvSrvVirDir))=0)) AND (AppEnvId = 1) ORDER BY RepId, AppId, AppEnvId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00GZ10,1, GxCacheFrequency.OFF ,false,true )
				,new CursorDef("P00GZ11", "SELECT T2.AppEnvUpdUser, T2.AppEnvCreUser, T1.AppId, T1.RepId, T1.AppCurEnvId AS AppCurEnvId FROM (gam.Application T1 LEFT JOIN gam.AppEnvironment T2 ON T2.RepId = T1.RepId AND T2.AppId = T1.AppId AND T2.AppEnvId = T1.AppCurEnvId) ORDER BY T1.RepId, T1.AppId  FOR UPDATE OF T1, T1", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00GZ11,1, GxCacheFrequency.OFF ,true,false )
				,new CursorDef("P00GZ12", "SELECT RepId, AppId, AppEnvId FROM gam.AppEnvironment WHERE RepId = :RepId and AppId = :AppId and AppEnvId = 1 ORDER BY RepId, AppId, AppEnvId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00GZ12,1, GxCacheFrequency.OFF ,false,true )
				,new CursorDef("P00GZ13", "SAVEPOINT gxupdate;INSERT INTO gam.AppEnvironment(RepId, AppId, AppEnvId, AppEnvGUID, AppEnvSrvHost, AppEnvSrvPort, AppEnvSrvVirDir, AppEnvSrvHttps, AppEnvSrvPgmPac, AppEnvSrvPgmExt, AppEnvOrder, AppEnvName, AppEnvCreDate, AppEnvCreUser, AppEnvUpdDate, AppEnvUpdUser) VALUES(:RepId, :AppId, :AppEnvId, :AppEnvGUID, :AppEnvSrvHost, :AppEnvSrvPort, :AppEnvSrvVirDir, :AppEnvSrvHttps, :AppEnvSrvPgmPac, :AppEnvSrvPgmExt, :AppEnvOrder, :AppEnvName, :AppEnvCreDate, :AppEnvCreUser, :AppEnvUpdDate, :AppEnvUpdUser);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00GZ13)
				,new CursorDef("P00GZ14", "SAVEPOINT gxupdate;INSERT INTO gam.ApplicationNum(RepId, AppId, AppNumId, AppNumLast, AppNumDate) VALUES(:RepId, :AppId, :AppNumId, :AppNumLast, :AppNumDate);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00GZ14)
				,new CursorDef("P00GZ15", "SAVEPOINT gxupdate;UPDATE gam.Application SET AppCurEnvId=:AppCurEnvId  WHERE RepId = :RepId AND AppId = :AppId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00GZ15)
				,new CursorDef("P00GZ16", "UPDATE gam.SysPar SET SysParVal='4.0.1'  WHERE SysParId = ( 'GAMVersion')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00GZ16)
				,new CursorDef("P00GZ17", "SAVEPOINT gxupdate;INSERT INTO gam.SysPar(SysParId, SysParVal) VALUES(:SysParId, :SysParVal);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00GZ17)
				,new CursorDef("P00GZ18", "SELECT AppMnuId, AppId, RepId, AppMnuOptName, AppMnuOptGUID, AppMnuOptId FROM gam.AppMenuOption WHERE RepId = :AV10RepId and AppId = :AV11AppId and AppMnuId = :AV9AppMnuId ORDER BY RepId, AppId, AppMnuId  FOR UPDATE OF AppMenuOption", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00GZ18,1, GxCacheFrequency.OFF ,true,false )
				,new CursorDef("P00GZ19", "SAVEPOINT gxupdate;UPDATE gam.AppMenuOption SET AppMnuOptGUID=:AppMnuOptGUID  WHERE RepId = :RepId AND AppId = :AppId AND AppMnuId = :AppMnuId AND AppMnuOptId = :AppMnuOptId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00GZ19)
				};
			}
		}

		public void getResults( int cursor ,
											 IFieldGetter rslt ,
											 Object[] buf )
		{
			// Each case copies the current row into element 0 of the one-element typed arrays in
			// buf. Any column that can be NULL takes two slots, the value followed by its wasNull
			// flag. For cursor 0 this gives UserPwdEncryption in buf[0], its null flag in buf[1],
			// UserPwd in buf[2], UserIsDevice in buf[3], UserName in buf[4] and UserGUID in
			// buf[5]. That is six slots for five columns.
			switch ( cursor )
			{
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 3);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 254);
					((bool[]) buf[3])[0] = rslt.getBool(3);
					((string[]) buf[4])[0] = rslt.getVarchar(4);
					((string[]) buf[5])[0] = rslt.getString(5, 40);
					break;
				// Cursors built on UpdateCursor return no rows, so their cases read nothing.
				case 1 :
					break;
				// Cases 2 and 4 match because P00GZ4 and P00GZ6 select the same columns and differ
				// only in the menu name they filter on.
				case 2 :
					((string[]) buf[0])[0] = rslt.getString(1, 254);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 40);
					((int[]) buf[3])[0] = rslt.getInt(3);
					((long[]) buf[4])[0] = rslt.getLong(4);
					((long[]) buf[5])[0] = rslt.getLong(5);
					break;
				case 3 :
					break;
				case 4 :
					((string[]) buf[0])[0] = rslt.getString(1, 254);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 40);
					((int[]) buf[3])[0] = rslt.getInt(3);
					((long[]) buf[4])[0] = rslt.getLong(4);
					((long[]) buf[5])[0] = rslt.getLong(5);
					break;
				case 5 :
					break;
				// Reads the blank AppEnvGUID and the three key columns; none is flagged as
				// nullable here.
				case 6 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					break;
				case 7 :
					break;
				// Ten columns fill fifteen slots. AppEnvSrvVirDir, AppEnvName, AppEnvSrvPort,
				// AppEnvSrvPgmPac and AppEnvSrvPgmExt each add a null flag, while AppEnvSrvHost
				// comes back without one.
				case 8 :
					((string[]) buf[0])[0] = rslt.getString(1, 120);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getString(2, 120);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((long[]) buf[4])[0] = rslt.getLong(3);
					((int[]) buf[5])[0] = rslt.getInt(4);
					((bool[]) buf[6])[0] = rslt.getBool(5);
					((string[]) buf[7])[0] = rslt.getString(6, 120);
					((int[]) buf[8])[0] = rslt.getInt(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getString(8, 254);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((string[]) buf[12])[0] = rslt.getString(9, 60);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((long[]) buf[14])[0] = rslt.getLong(10);
					break;
				// The LEFT JOIN can return no environment, so both user columns from T2 carry null
				// flags; AppCurEnvId in buf[6] has its own flag in buf[7].
				case 9 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getVarchar(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((long[]) buf[4])[0] = rslt.getLong(3);
					((int[]) buf[5])[0] = rslt.getInt(4);
					((long[]) buf[6])[0] = rslt.getLong(5);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					break;
				// P00GZ12 returns only key columns; whether a row comes back at all is what tells
				// the caller that environment 1 exists.
				case 10 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					break;
				// Cases 11 to 15 are all inserts or updates and produce no rows.
				case 11 :
					break;
				case 12 :
					break;
				case 13 :
					break;
				case 14 :
					break;
				case 15 :
					break;
				// The column order follows the SELECT list of P00GZ18, not the key order. AppMnuId
				// comes first and RepId third, and the option name in buf[3] is followed by its
				// null flag.
				case 16 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((string[]) buf[3])[0] = rslt.getString(4, 254);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((string[]) buf[5])[0] = rslt.getString(5, 40);
					((long[]) buf[6])[0] = rslt.getLong(6);
					break;
				case 17 :
					break;
			}
		}

		/// <summary>
		/// Both helpers report the same store name, so their cursors run against the same data
		/// store.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

		public gammigra400to401internal__default( ) : base()
		{
		}

		/// <summary>
		/// Explicit interface implementation that forwards every cursor number unchanged; the
		/// actual binding of buf values to the ParDef lists is done by DataStoreHelperBase.
		/// </summary>
		void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
															IFieldSetter stmt ,
															Object[] buf )
		{
			base.setParameters(cursor, stmt, buf);
		}
	}

}
