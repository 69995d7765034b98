/*
 * Supplies the database statements and row mapping used to register or refresh an application row
 * in the gam.Application table. Two helpers are declared, and both report the data store name
 * "GAM". The first defines no cursors. The second defines seven: two locked lookups (one by client
 * id, one by GUID), four updates and one insert. A caller gets the cursors from getCursors, which
 * builds the shared static definitions on first use, and reads fetched rows through getResults,
 * which copies columns into typed single-element buffers chosen by cursor index.
 */
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Reorg;
using GeneXus.Data;
using GeneXus.Data.ADO;
/// <summary>
/// gam_gxdevenv_applicationsdregister__gam
/// </summary>
namespace GeneXus.Security.API
{
	/// <summary>
	/// Helper with no statements: its cursor array is empty and getResults ignores every call.
	/// </summary>
	public class gam_gxdevenv_applicationsdregister__gam : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;
		public ICursor[] getCursors()
		{
			// Definitions are built before the array is returned; here both are empty, so no
			// cursor index is valid for this helper.
			cursorDefinitions();
			return new Cursor[] {
			};
		}

		private void cursorDefinitions()
		{
			if ( def == null )
			{
				def= new CursorDef[] {};
			 }
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
		}

		public override string getDataStoreName()
		{
			return "GAM";
		}

	}

	/// <summary>
	/// Cursor indexes 0 to 6 line up with the definitions P007D2 to P007D8, and callers address
	/// statements by that index, so reordering either array changes which SQL runs for a given
	/// index.
	/// </summary>
	public class gam_gxdevenv_applicationsdregister__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Built once and shared by every instance of this class; each getCursors call wraps these
		/// same definitions in fresh cursor objects.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors()
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new UpdateCursor(def[1])
				,new UpdateCursor(def[2])
				,new ForEachCursor(def[3])
				,new UpdateCursor(def[4])
				,new UpdateCursor(def[5])
				,new UpdateCursor(def[6])
			};
		}

		private void cursorDefinitions()
		{
			// Only the first call builds the parameter lists and SQL; later calls keep the
			// existing array.
			if ( def == null )
			{
				// Each parameter list follows the order of the placeholders in its statement and
				// gives each column's declared type and length, with Nullable=true on nullable
				// columns, so a change to the SQL must be matched here.
				Object[] prmP007D2;
				 prmP007D2 = new Object[] {
				new ParDef("AV16CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("AV25Application__Clientid",GXType.NVarChar,40,0)
				};
				Object[] prmP007D3;
				 prmP007D3 = new Object[] {
				new ParDef("AppName",GXType.NVarChar,254,0){Nullable=true} ,
				new ParDef("AppDsc",GXType.NVarChar,254,0){Nullable=true} ,
				new ParDef("AppCliSecret",GXType.NVarChar,120,0){Nullable=true} ,
				new ParDef("AppCliEncKey",GXType.NVarChar,32,0) ,
				new ParDef("AppCliAutoRegAnomymousUser",GXType.Boolean,4,0) ,
				new ParDef("AppUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("AppUpdDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0)
				};
				// Same parameters as prmP007D3, for a second update cursor with identical SQL.
				Object[] prmP007D4;
				 prmP007D4 = new Object[] {
				new ParDef("AppName",GXType.NVarChar,254,0){Nullable=true} ,
				new ParDef("AppDsc",GXType.NVarChar,254,0){Nullable=true} ,
				new ParDef("AppCliSecret",GXType.NVarChar,120,0){Nullable=true} ,
				new ParDef("AppCliEncKey",GXType.NVarChar,32,0) ,
				new ParDef("AppCliAutoRegAnomymousUser",GXType.Boolean,4,0) ,
				new ParDef("AppUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("AppUpdDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0)
				};
				Object[] prmP007D5;
				 prmP007D5 = new Object[] {
				new ParDef("AV16CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("AV25Application__Guid",GXType.NVarChar,40,0)
				};
				// Unlike the lists for cursors 1 and 2, this list and the next also carry
				// AppCliId, so these updates can change the client id.
				Object[] prmP007D6;
				 prmP007D6 = new Object[] {
				new ParDef("AppName",GXType.NVarChar,254,0){Nullable=true} ,
				new ParDef("AppDsc",GXType.NVarChar,254,0){Nullable=true} ,
				new ParDef("AppCliId",GXType.NVarChar,40,0){Nullable=true} ,
				new ParDef("AppCliSecret",GXType.NVarChar,120,0){Nullable=true} ,
				new ParDef("AppCliEncKey",GXType.NVarChar,32,0) ,
				new ParDef("AppCliAutoRegAnomymousUser",GXType.Boolean,4,0) ,
				new ParDef("AppUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("AppUpdDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0)
				};
				Object[] prmP007D7;
				 prmP007D7 = new Object[] {
				new ParDef("AppName",GXType.NVarChar,254,0){Nullable=true} ,
				new ParDef("AppDsc",GXType.NVarChar,254,0){Nullable=true} ,
				new ParDef("AppCliId",GXType.NVarChar,40,0){Nullable=true} ,
				new ParDef("AppCliSecret",GXType.NVarChar,120,0){Nullable=true} ,
				new ParDef("AppCliEncKey",GXType.NVarChar,32,0) ,
				new ParDef("AppCliAutoRegAnomymousUser",GXType.Boolean,4,0) ,
				new ParDef("AppUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("AppUpdDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0)
				};
				// Twenty-two values, one per placeholder of the insert in cursor 6, starting with
				// the key pair RepId and AppId.
				Object[] prmP007D8;
				 prmP007D8 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppName",GXType.NVarChar,254,0){Nullable=true} ,
				new ParDef("AppGUID",GXType.NVarChar,40,0) ,
				new ParDef("AppVer",GXType.NVarChar,60,0) ,
				new ParDef("AppDsc",GXType.NVarChar,254,0){Nullable=true} ,
				new ParDef("AppOrder",GXType.Int32,9,0) ,
				new ParDef("AppRetMnuOptWithoutPrm",GXType.Boolean,4,0) ,
				new ParDef("AppCreDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("AppCreUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("AppUpdDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("AppUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("AppIsBaseApplication",GXType.Boolean,4,0) ,
				new ParDef("AppCliId",GXType.NVarChar,40,0){Nullable=true} ,
				new ParDef("AppCliSecret",GXType.NVarChar,120,0){Nullable=true} ,
				new ParDef("AppCliUserGUID",GXType.NVarChar,40,0){Nullable=true} ,
				new ParDef("AppCliRevoked",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("AppType",GXType.Int16,1,0) ,
				new ParDef("AppCliEncKey",GXType.NVarChar,32,0) ,
				new ParDef("AppAccessReqPrm",GXType.Boolean,4,0) ,
				new ParDef("AppCliAccessUniqueByUser",GXType.Boolean,4,0) ,
				new ParDef("AppCliAutoRegAnomymousUser",GXType.Boolean,4,0)
				};
				// Each SELECT takes a row lock with FOR UPDATE OF, so the row read by cursor 0 or
				// 3 stays locked until the transaction ends and can then be changed by an update
				// keyed on the same RepId and AppId. Each write runs between SAVEPOINT gxupdate
				// and RELEASE SAVEPOINT gxupdate, which gives it its own savepoint inside the
				// surrounding transaction. The insert fills the columns that have no parameter
				// with literals: empty strings, zeros and FALSE.
				def= new CursorDef[] {
					new CursorDef("P007D2", "SELECT AppCliId, RepId, AppName, AppDsc, AppCliSecret, AppCliEncKey, AppCliAutoRegAnomymousUser, AppUpdUser, AppUpdDate, AppId FROM gam.Application WHERE RepId = :AV16CacheRepository__Id and AppCliId = ( :AV25Application__Clientid) ORDER BY RepId, AppCliId  FOR UPDATE OF Application", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007D2,1, GxCacheFrequency.HARDLY_EVER ,true,true )
					,new CursorDef("P007D3", "SAVEPOINT gxupdate;UPDATE gam.Application SET AppName=:AppName, AppDsc=:AppDsc, AppCliSecret=:AppCliSecret, AppCliEncKey=:AppCliEncKey, AppCliAutoRegAnomymousUser=:AppCliAutoRegAnomymousUser, AppUpdUser=:AppUpdUser, AppUpdDate=:AppUpdDate  WHERE RepId = :RepId AND AppId = :AppId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKKEEPLOCK,prmP007D3)
					,new CursorDef("P007D4", "SAVEPOINT gxupdate;UPDATE gam.Application SET AppName=:AppName, AppDsc=:AppDsc, AppCliSecret=:AppCliSecret, AppCliEncKey=:AppCliEncKey, AppCliAutoRegAnomymousUser=:AppCliAutoRegAnomymousUser, AppUpdUser=:AppUpdUser, AppUpdDate=:AppUpdDate  WHERE RepId = :RepId AND AppId = :AppId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKKEEPLOCK,prmP007D4)
					,new CursorDef("P007D5", "SELECT AppGUID, RepId, AppName, AppDsc, AppCliId, AppCliSecret, AppCliEncKey, AppCliAutoRegAnomymousUser, AppUpdUser, AppUpdDate, AppId FROM gam.Application WHERE RepId = :AV16CacheRepository__Id and AppGUID = ( :AV25Application__Guid) ORDER BY RepId, AppGUID  FOR UPDATE OF Application", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007D5,1, GxCacheFrequency.HARDLY_EVER ,true,true )
					,new CursorDef("P007D6", "SAVEPOINT gxupdate;UPDATE gam.Application SET AppName=:AppName, AppDsc=:AppDsc, AppCliId=:AppCliId, AppCliSecret=:AppCliSecret, AppCliEncKey=:AppCliEncKey, AppCliAutoRegAnomymousUser=:AppCliAutoRegAnomymousUser, AppUpdUser=:AppUpdUser, AppUpdDate=:AppUpdDate  WHERE RepId = :RepId AND AppId = :AppId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKKEEPLOCK,prmP007D6)
					,new CursorDef("P007D7", "SAVEPOINT gxupdate;UPDATE gam.Application SET AppName=:AppName, AppDsc=:AppDsc, AppCliId=:AppCliId, AppCliSecret=:AppCliSecret, AppCliEncKey=:AppCliEncKey, AppCliAutoRegAnomymousUser=:AppCliAutoRegAnomymousUser, AppUpdUser=:AppUpdUser, AppUpdDate=:AppUpdDate  WHERE RepId = :RepId AND AppId = :AppId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKKEEPLOCK,prmP007D7)
					,new CursorDef("P007D8", "SAVEPOINT gxupdate;INSERT INTO gam.Application(RepId, AppId, AppName, AppGUID, AppVer, AppDsc, AppOrder, AppRetMnuOptWithoutPrm, AppCreDate, AppCreUser, AppUpdDate, AppUpdUser, AppIsBaseApplication, AppCliId, AppCliSecret, AppCliUserGUID, AppCliRevoked, AppType, AppCliEncKey, AppAccessReqPrm, AppCliAccessUniqueByUser, AppCliAutoRegAnomymousUser, AppComName, AppTypeId, AppParAppId, AppCopyright, AppCurEnvId, AppBaseAppId, AppCliImageURL, AppCliSiteURL, AppCliSiteDomain, AppCliDefPrmGUID, AppCliAllowRemoteAuth, AppCliAllowGetUserRoles, AppCliAllowGetUserAdditionalDa, AppCliLocalLoginURL) VALUES(:RepId, :AppId, :AppName, :AppGUID, :AppVer, :AppDsc, :AppOrder, :AppRetMnuOptWithoutPrm, :AppCreDate, :AppCreUser, :AppUpdDate, :AppUpdUser, :AppIsBaseApplication, :AppCliId, :AppCliSecret, :AppCliUserGUID, :AppCliRevoked, :AppType, :AppCliEncKey, :AppAccessReqPrm, :AppCliAccessUniqueByUser, :AppCliAutoRegAnomymousUser, '', 0, 0, '', 0, 0, '', '', '', '', FALSE, FALSE, FALSE, '');RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKKEEPLOCK,prmP007D8)
				};
			}
		}

		/// <summary>
		/// Fills the caller's buffers for the two cursors that return rows; the update and insert
		/// cursors return nothing, so any other index matches no case and leaves the buffers
		/// untouched. Each buffer slot is a one-element array, and a nullable column takes two
		/// slots: the value, then its wasNull flag.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
					// Lookup by client id maps ten columns into sixteen slots. For example, column
					// 5, AppCliSecret, is read at its 120-character width into buf[7], and its
					// null flag goes into buf[8]. RepId, AppCliEncKey, the boolean and AppId get
					// no flag slot.
					case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((int[]) buf[2])[0] = rslt.getInt(2);
					((string[]) buf[3])[0] = rslt.getString(3, 254);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getString(4, 254);
					((bool[]) buf[6])[0] = rslt.wasNull(4);
					((string[]) buf[7])[0] = rslt.getString(5, 120);
					((bool[]) buf[8])[0] = rslt.wasNull(5);
					((string[]) buf[9])[0] = rslt.getString(6, 32);
					((bool[]) buf[10])[0] = rslt.getBool(7);
					((string[]) buf[11])[0] = rslt.getVarchar(8);
					((bool[]) buf[12])[0] = rslt.wasNull(8);
					((DateTime[]) buf[13])[0] = rslt.getGXDateTime(9);
					((bool[]) buf[14])[0] = rslt.wasNull(9);
					((long[]) buf[15])[0] = rslt.getLong(10);
					break;
					// Lookup by GUID maps eleven columns into seventeen slots. AppGUID in column 1
					// has no flag, so AppCliId in column 5 lands in buf[6] and its flag in buf[7].
					case 3 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((string[]) buf[2])[0] = rslt.getString(3, 254);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((string[]) buf[4])[0] = rslt.getString(4, 254);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getString(5, 40);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					((string[]) buf[8])[0] = rslt.getString(6, 120);
					((bool[]) buf[9])[0] = rslt.wasNull(6);
					((string[]) buf[10])[0] = rslt.getString(7, 32);
					((bool[]) buf[11])[0] = rslt.getBool(8);
					((string[]) buf[12])[0] = rslt.getVarchar(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((DateTime[]) buf[14])[0] = rslt.getGXDateTime(10);
					((bool[]) buf[15])[0] = rslt.wasNull(10);
					((long[]) buf[16])[0] = rslt.getLong(11);
					break;
			}
		}

		public override string getDataStoreName()
		{
			return "GAM";
		}

	}

}
