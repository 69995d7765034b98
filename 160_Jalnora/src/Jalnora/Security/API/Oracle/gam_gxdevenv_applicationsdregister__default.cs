/*
 * Defines the SQL text and parameter bindings for seven cursors on the Application table of the
 * "GAM" data store. `getCursors` builds cursor objects from a static definition array that
 * `cursorDefinitions` fills on first use. The position of each definition in that array is the
 * cursor number used by the switches in `getResults` and `setParameters`. Cursors 0 and 3 find and
 * lock one row by repository id plus client id or GUID. Cursors 1, 2, 4 and 5 write the locked
 * columns back by RepId and AppId, and cursor 6 inserts a complete row.
 */
using System;
using GeneXus.Data;

namespace Jalnora.Security.API.Oracle
{
	/// <summary>
	/// Implements the data-store helper contract: a cursor list, per-cursor parameter binding,
	/// per-cursor result reading and a store name, all keyed by the same cursor index.
	/// </summary>
	public class gam_gxdevenv_applicationsdregister__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Shared by every instance of this class. It stays null until the first `getCursors` call,
		/// and after that its seven slots give the numbering that both switch statements depend on.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;

		/// <summary>
		/// Calls `cursorDefinitions` first because `def` may still be null. Each call creates new
		/// cursor objects, but they all wrap the same shared definitions. Slots 0 and 3 are
		/// ForEachCursor readers; the other five are UpdateCursor writers.
		/// </summary>
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions( );
			return new GeneXus.Data.NTier.ICursor[] {
				new GeneXus.Data.NTier.ADO.ForEachCursor(def[0])
				, new GeneXus.Data.NTier.ADO.UpdateCursor(def[1])
				, new GeneXus.Data.NTier.ADO.UpdateCursor(def[2])
				, new GeneXus.Data.NTier.ADO.ForEachCursor(def[3])
				, new GeneXus.Data.NTier.ADO.UpdateCursor(def[4])
				, new GeneXus.Data.NTier.ADO.UpdateCursor(def[5])
				, new GeneXus.Data.NTier.ADO.UpdateCursor(def[6])
			};
		}

		/// <summary>
		/// Builds one parameter descriptor array per statement. Each entry holds a placeholder
		/// name, a GXType and two size figures. Entries must follow the order in which their
		/// placeholders appear in the SQL, because binding is positional.
		/// </summary>
		private void cursorDefinitions( )
		{
			// Makes the definitions get built only once; later calls skip straight to the existing
			// array.
			if ( def == null )
			{
				 // Bindings for cursor 0: the repository id, then the client id, matching the two
				 // placeholders in its WHERE clause.
				 Object[] prmP007D2;
				 prmP007D2 = new Object[] {
				new Object[] {"AV16CacheRepository__Id",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"AV25Application__Clientid",GeneXus.Data.GXType.LongVarChar,40,0}
				};
				 // Bindings for cursor 1: the seven SET values in statement order, then RepId and
				 // AppId for the WHERE clause.
				 Object[] prmP007D3;
				 prmP007D3 = new Object[] {
				new Object[] {"AppName",GeneXus.Data.GXType.NChar,254,0} ,
				new Object[] {"AppDsc",GeneXus.Data.GXType.NChar,254,0} ,
				new Object[] {"AppCliSecret",GeneXus.Data.GXType.NChar,120,0} ,
				new Object[] {"AppCliEncKey",GeneXus.Data.GXType.NChar,32,0} ,
				new Object[] {"AppCliAutoRegAnomymousUser",GeneXus.Data.GXType.Boolean,4,0} ,
				new Object[] {"AppUpdUser",GeneXus.Data.GXType.NVarChar,250,60} ,
				new Object[] {"AppUpdDate",GeneXus.Data.GXType.DateTime,10,5} ,
				new Object[] {"RepId",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"AppId",GeneXus.Data.GXType.Number,12,0}
				};
				 // Same descriptors as cursor 1, and cursor 2 uses the same UPDATE text, so the
				 // two statements differ only in their slot number.
				 Object[] prmP007D4;
				 prmP007D4 = new Object[] {
				new Object[] {"AppName",GeneXus.Data.GXType.NChar,254,0} ,
				new Object[] {"AppDsc",GeneXus.Data.GXType.NChar,254,0} ,
				new Object[] {"AppCliSecret",GeneXus.Data.GXType.NChar,120,0} ,
				new Object[] {"AppCliEncKey",GeneXus.Data.GXType.NChar,32,0} ,
				new Object[] {"AppCliAutoRegAnomymousUser",GeneXus.Data.GXType.Boolean,4,0} ,
				new Object[] {"AppUpdUser",GeneXus.Data.GXType.NVarChar,250,60} ,
				new Object[] {"AppUpdDate",GeneXus.Data.GXType.DateTime,10,5} ,
				new Object[] {"RepId",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"AppId",GeneXus.Data.GXType.Number,12,0}
				};
				 // Bindings for cursor 3, which looks up the row by GUID instead of client id.
				 Object[] prmP007D5;
				 prmP007D5 = new Object[] {
				new Object[] {"AV16CacheRepository__Id",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"AV25Application__Guid",GeneXus.Data.GXType.LongVarChar,40,0}
				};
				 // Bindings for cursor 4. AppCliId is added as the third SET value, so this UPDATE
				 // can also change the client id.
				 Object[] prmP007D6;
				 prmP007D6 = new Object[] {
				new Object[] {"AppName",GeneXus.Data.GXType.NChar,254,0} ,
				new Object[] {"AppDsc",GeneXus.Data.GXType.NChar,254,0} ,
				new Object[] {"AppCliId",GeneXus.Data.GXType.NChar,40,0} ,
				new Object[] {"AppCliSecret",GeneXus.Data.GXType.NChar,120,0} ,
				new Object[] {"AppCliEncKey",GeneXus.Data.GXType.NChar,32,0} ,
				new Object[] {"AppCliAutoRegAnomymousUser",GeneXus.Data.GXType.Boolean,4,0} ,
				new Object[] {"AppUpdUser",GeneXus.Data.GXType.NVarChar,250,60} ,
				new Object[] {"AppUpdDate",GeneXus.Data.GXType.DateTime,10,5} ,
				new Object[] {"RepId",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"AppId",GeneXus.Data.GXType.Number,12,0}
				};
				 // Same descriptors and statement as cursor 4.
				 Object[] prmP007D7;
				 prmP007D7 = new Object[] {
				new Object[] {"AppName",GeneXus.Data.GXType.NChar,254,0} ,
				new Object[] {"AppDsc",GeneXus.Data.GXType.NChar,254,0} ,
				new Object[] {"AppCliId",GeneXus.Data.GXType.NChar,40,0} ,
				new Object[] {"AppCliSecret",GeneXus.Data.GXType.NChar,120,0} ,
				new Object[] {"AppCliEncKey",GeneXus.Data.GXType.NChar,32,0} ,
				new Object[] {"AppCliAutoRegAnomymousUser",GeneXus.Data.GXType.Boolean,4,0} ,
				new Object[] {"AppUpdUser",GeneXus.Data.GXType.NVarChar,250,60} ,
				new Object[] {"AppUpdDate",GeneXus.Data.GXType.DateTime,10,5} ,
				new Object[] {"RepId",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"AppId",GeneXus.Data.GXType.Number,12,0}
				};
				 // Twenty-two descriptors for the INSERT in cursor 6, in the same order as its
				 // column list.
				 Object[] prmP007D8;
				 prmP007D8 = new Object[] {
				new Object[] {"RepId",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"AppId",GeneXus.Data.GXType.Number,12,0} ,
				new Object[] {"AppName",GeneXus.Data.GXType.NChar,254,0} ,
				new Object[] {"AppGUID",GeneXus.Data.GXType.NChar,40,0} ,
				new Object[] {"AppVer",GeneXus.Data.GXType.NChar,60,0} ,
				new Object[] {"AppDsc",GeneXus.Data.GXType.NChar,254,0} ,
				new Object[] {"AppOrder",GeneXus.Data.GXType.Int32,9,0} ,
				new Object[] {"AppRetMnuOptWithoutPrm",GeneXus.Data.GXType.Boolean,4,0} ,
				new Object[] {"AppCreDate",GeneXus.Data.GXType.DateTime,10,5} ,
				new Object[] {"AppCreUser",GeneXus.Data.GXType.NVarChar,250,60} ,
				new Object[] {"AppUpdDate",GeneXus.Data.GXType.DateTime,10,5} ,
				new Object[] {"AppUpdUser",GeneXus.Data.GXType.NVarChar,250,60} ,
				new Object[] {"AppIsBaseApplication",GeneXus.Data.GXType.Boolean,4,0} ,
				new Object[] {"AppCliId",GeneXus.Data.GXType.NChar,40,0} ,
				new Object[] {"AppCliSecret",GeneXus.Data.GXType.NChar,120,0} ,
				new Object[] {"AppCliUserGUID",GeneXus.Data.GXType.NChar,40,0} ,
				new Object[] {"AppCliRevoked",GeneXus.Data.GXType.DateTime,10,5} ,
				new Object[] {"AppType",GeneXus.Data.GXType.Byte,1,0} ,
				new Object[] {"AppCliEncKey",GeneXus.Data.GXType.NChar,32,0} ,
				new Object[] {"AppAccessReqPrm",GeneXus.Data.GXType.Boolean,4,0} ,
				new Object[] {"AppCliAccessUniqueByUser",GeneXus.Data.GXType.Boolean,4,0} ,
				new Object[] {"AppCliAutoRegAnomymousUser",GeneXus.Data.GXType.Boolean,4,0}
				};
				 String cmdBufferP007D2;
				 // Cursor 0 query. FOR UPDATE OF ... NOWAIT row-locks the matched row for the
				 // columns that cursors 1 and 2 later set. Under Oracle semantics it fails at
				 // once, instead of waiting, when another session already holds the lock. The
				 // SELECT column order is the order `getResults` case 0 reads, and AppId comes
				 // last so it can feed the update's WHERE clause.
				 cmdBufferP007D2="SELECT AppCliId, RepId, AppName, AppDsc, AppCliSecret, AppCliEncKey, AppCliAutoRegAnomymousUser, AppUpdUser, AppUpdDate, AppId FROM Application WHERE RepId = :AV16CacheRepository__Id and AppCliId = :AV25Application__Clientid ORDER BY RepId, AppCliId  FOR UPDATE OF AppName, AppDsc, AppCliSecret, AppCliEncKey, AppCliAutoRegAnomymousUser, AppUpdUser, AppUpdDate NOWAIT";
				 String cmdBufferP007D5;
				 // Cursor 3 query. It matches on AppGUID instead of AppCliId, and it also locks
				 // AppCliId, which cursors 4 and 5 are able to overwrite.
				 cmdBufferP007D5="SELECT AppGUID, RepId, AppName, AppDsc, AppCliId, AppCliSecret, AppCliEncKey, AppCliAutoRegAnomymousUser, AppUpdUser, AppUpdDate, AppId FROM Application WHERE RepId = :AV16CacheRepository__Id and AppGUID = :AV25Application__Guid ORDER BY RepId, AppGUID  FOR UPDATE OF AppName, AppDsc, AppCliId, AppCliSecret, AppCliEncKey, AppCliAutoRegAnomymousUser, AppUpdUser, AppUpdDate NOWAIT";
				 // Array order is the cursor number. All entries except the INSERT add
				 // GX_MASKLOOPLOCK to their error mask, and only slots 0 and 3 use the longer
				 // constructor form for reading cursors.
				 def = new GeneXus.Data.NTier.ADO.CursorDef[] {
				new GeneXus.Data.NTier.ADO.CursorDef("P007D2", cmdBufferP007D2,true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007D2 , 1,2,true,true )
				,new GeneXus.Data.NTier.ADO.CursorDef("P007D3", "UPDATE Application SET AppName=:AppName, AppDsc=:AppDsc, AppCliSecret=:AppCliSecret, AppCliEncKey=:AppCliEncKey, AppCliAutoRegAnomymousUser=:AppCliAutoRegAnomymousUser, AppUpdUser=:AppUpdUser, AppUpdDate=:AppUpdDate  WHERE RepId = :RepId AND AppId = :AppId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP007D3)
				,new GeneXus.Data.NTier.ADO.CursorDef("P007D4", "UPDATE Application SET AppName=:AppName, AppDsc=:AppDsc, AppCliSecret=:AppCliSecret, AppCliEncKey=:AppCliEncKey, AppCliAutoRegAnomymousUser=:AppCliAutoRegAnomymousUser, AppUpdUser=:AppUpdUser, AppUpdDate=:AppUpdDate  WHERE RepId = :RepId AND AppId = :AppId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP007D4)
				,new GeneXus.Data.NTier.ADO.CursorDef("P007D5", cmdBufferP007D5,true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP007D5 , 1,2,true,true )
				,new GeneXus.Data.NTier.ADO.CursorDef("P007D6", "UPDATE Application SET AppName=:AppName, AppDsc=:AppDsc, AppCliId=:AppCliId, AppCliSecret=:AppCliSecret, AppCliEncKey=:AppCliEncKey, AppCliAutoRegAnomymousUser=:AppCliAutoRegAnomymousUser, AppUpdUser=:AppUpdUser, AppUpdDate=:AppUpdDate  WHERE RepId = :RepId AND AppId = :AppId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP007D6)
				,new GeneXus.Data.NTier.ADO.CursorDef("P007D7", "UPDATE Application SET AppName=:AppName, AppDsc=:AppDsc, AppCliId=:AppCliId, AppCliSecret=:AppCliSecret, AppCliEncKey=:AppCliEncKey, AppCliAutoRegAnomymousUser=:AppCliAutoRegAnomymousUser, AppUpdUser=:AppUpdUser, AppUpdDate=:AppUpdDate  WHERE RepId = :RepId AND AppId = :AppId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP007D7)
				,new GeneXus.Data.NTier.ADO.CursorDef("P007D8", "INSERT INTO Application(RepId, AppId, AppName, AppGUID, AppVer, AppDsc, AppOrder, AppRetMnuOptWithoutPrm, AppCreDate, AppCreUser, AppUpdDate, AppUpdUser, AppIsBaseApplication, AppCliId, AppCliSecret, AppCliUserGUID, AppCliRevoked, AppType, AppCliEncKey, AppAccessReqPrm, AppCliAccessUniqueByUser, AppCliAutoRegAnomymousUser) VALUES(:RepId, :AppId, :AppName, :AppGUID, :AppVer, :AppDsc, :AppOrder, :AppRetMnuOptWithoutPrm, :AppCreDate, :AppCreUser, :AppUpdDate, :AppUpdUser, :AppIsBaseApplication, :AppCliId, :AppCliSecret, :AppCliUserGUID, :AppCliRevoked, :AppType, :AppCliEncKey, :AppAccessReqPrm, :AppCliAccessUniqueByUser, :AppCliAutoRegAnomymousUser)", GxErrorMask.GX_NOMASK,prmP007D8)
				};
			}
		}

		/// <summary>
		/// Copies the current row of a reading cursor into single-element typed arrays inside
		/// `buf`, by fixed slot. Only cursors 0 and 3 return rows; any other number falls through
		/// the switch and leaves `buf` untouched.
		/// </summary>
		public void getResults( int cursor ,
			  GeneXus.Data.NTier.IFieldGetter rslt ,
			  Object[] buf )
		{
			switch ( cursor )
			{
					// Sixteen slots. Most string and date columns are followed by a `wasNull`
					// flag: for example, column 1 AppCliId goes to buf[0] with its flag in buf[1],
					// and RepId goes to buf[2]. AppCliEncKey, the boolean column, RepId and AppId
					// get no flag. The `getString` lengths 40, 254, 254, 120 and 32 match the
					// declared parameter sizes.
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
					// Seventeen slots. AppCliId is now column 5, so every later column is one
					// position further than in case 0. AppGUID in column 1 is read without a null
					// flag.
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

		/// <summary>
		/// Binds `parms` to placeholders by position. A nullable value takes two entries in
		/// `parms`: a flag that sends SQL NULL when true, followed by the value. That pairing is
		/// why the `parms` indexes run ahead of the placeholder numbers. The unboxing casts need
		/// the caller to box exactly int, long, short, bool, string or DateTime; any other boxed
		/// type throws InvalidCastException.
		/// </summary>
		public void setParameters( int cursor ,
			  GeneXus.Data.NTier.IFieldSetter stmt ,
			  Object[] parms )
		{
			switch ( cursor )
			{
					// Repository id as an integer, then the client id bound as fixed-width
					// character text.
					case 0 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameterChar(2, (string)parms[1]);
						break;
					// Fourteen entries. AppName, AppDsc and AppCliSecret arrive as flag/value
					// pairs in parms[0] through parms[5]. The last two entries, parms[12] and
					// parms[13], are RepId and AppId for the WHERE clause.
					case 1 :
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(1, (string)parms[1]);
						}
						if ( (bool)parms[2] )
						{
							stmt.setNull( 2 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(2, (string)parms[3]);
						}
						if ( (bool)parms[4] )
						{
							stmt.setNull( 3 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(3, (string)parms[5]);
						}
						// AppCliEncKey has no null flag, so parms[6] is its value directly and the
						// boolean follows at parms[7].
						stmt.SetParameterChar(4, (string)parms[6]);
						stmt.SetParameter(5, (bool)parms[7]);
						// The update user and update date use flag/value pairs again, at parms[8]
						// and parms[10].
						if ( (bool)parms[8] )
						{
							stmt.setNull( 6 , System.Data.SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(6, (string)parms[9]);
						}
						if ( (bool)parms[10] )
						{
							stmt.setNull( 7 , System.Data.SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(7, (DateTime)parms[11]);
						}
						stmt.SetParameter(8, (int)parms[12]);
						stmt.SetParameter(9, (long)parms[13]);
						break;
					// Same fourteen-entry layout as case 1, matching the same statement.
					case 2 :
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(1, (string)parms[1]);
						}
						if ( (bool)parms[2] )
						{
							stmt.setNull( 2 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(2, (string)parms[3]);
						}
						if ( (bool)parms[4] )
						{
							stmt.setNull( 3 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(3, (string)parms[5]);
						}
						stmt.SetParameterChar(4, (string)parms[6]);
						stmt.SetParameter(5, (bool)parms[7]);
						if ( (bool)parms[8] )
						{
							stmt.setNull( 6 , System.Data.SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(6, (string)parms[9]);
						}
						if ( (bool)parms[10] )
						{
							stmt.setNull( 7 , System.Data.SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(7, (DateTime)parms[11]);
						}
						stmt.SetParameter(8, (int)parms[12]);
						stmt.SetParameter(9, (long)parms[13]);
						break;
					// Same two bindings as case 0; here the string is the GUID.
					case 3 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameterChar(2, (string)parms[1]);
						break;
					// Sixteen entries. The extra AppCliId pair at parms[6] and parms[7] moves
					// every later index up by two compared with case 1, so RepId is parms[14] and
					// AppId is parms[15].
					case 4 :
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(1, (string)parms[1]);
						}
						if ( (bool)parms[2] )
						{
							stmt.setNull( 2 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(2, (string)parms[3]);
						}
						if ( (bool)parms[4] )
						{
							stmt.setNull( 3 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(3, (string)parms[5]);
						}
						if ( (bool)parms[6] )
						{
							stmt.setNull( 4 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(4, (string)parms[7]);
						}
						stmt.SetParameterChar(5, (string)parms[8]);
						stmt.SetParameter(6, (bool)parms[9]);
						if ( (bool)parms[10] )
						{
							stmt.setNull( 7 , System.Data.SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(7, (string)parms[11]);
						}
						if ( (bool)parms[12] )
						{
							stmt.setNull( 8 , System.Data.SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(8, (DateTime)parms[13]);
						}
						stmt.SetParameter(9, (int)parms[14]);
						stmt.SetParameter(10, (long)parms[15]);
						break;
					// Same sixteen-entry layout as case 4.
					case 5 :
						if ( (bool)parms[0] )
						{
							stmt.setNull( 1 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(1, (string)parms[1]);
						}
						if ( (bool)parms[2] )
						{
							stmt.setNull( 2 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(2, (string)parms[3]);
						}
						if ( (bool)parms[4] )
						{
							stmt.setNull( 3 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(3, (string)parms[5]);
						}
						if ( (bool)parms[6] )
						{
							stmt.setNull( 4 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(4, (string)parms[7]);
						}
						stmt.SetParameterChar(5, (string)parms[8]);
						stmt.SetParameter(6, (bool)parms[9]);
						if ( (bool)parms[10] )
						{
							stmt.setNull( 7 , System.Data.SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(7, (string)parms[11]);
						}
						if ( (bool)parms[12] )
						{
							stmt.setNull( 8 , System.Data.SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(8, (DateTime)parms[13]);
						}
						stmt.SetParameter(9, (int)parms[14]);
						stmt.SetParameter(10, (long)parms[15]);
						break;
					// Fills the INSERT's 22 placeholders from 32 entries. Ten columns take a
					// flag/value pair, and the other twelve take a single value. Example: RepId
					// and AppId come from parms[0] and parms[1], and AppName's flag and value from
					// parms[2] and parms[3], so AppGUID lands at parms[4].
					case 6 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameter(2, (long)parms[1]);
						if ( (bool)parms[2] )
						{
							stmt.setNull( 3 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(3, (string)parms[3]);
						}
						// AppGUID and AppVer come from parms[4] and parms[5] and have no null
						// flag.
						stmt.SetParameterChar(4, (string)parms[4]);
						stmt.SetParameterChar(5, (string)parms[5]);
						if ( (bool)parms[6] )
						{
							stmt.setNull( 6 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(6, (string)parms[7]);
						}
						// AppOrder and the menu-option boolean come from parms[8] and parms[9] and
						// are always bound.
						stmt.SetParameter(7, (int)parms[8]);
						stmt.SetParameter(8, (bool)parms[9]);
						if ( (bool)parms[10] )
						{
							stmt.setNull( 9 , System.Data.SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(9, (DateTime)parms[11]);
						}
						if ( (bool)parms[12] )
						{
							stmt.setNull( 10 , System.Data.SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(10, (string)parms[13]);
						}
						if ( (bool)parms[14] )
						{
							stmt.setNull( 11 , System.Data.SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(11, (DateTime)parms[15]);
						}
						if ( (bool)parms[16] )
						{
							stmt.setNull( 12 , System.Data.SqlDbType.NVarChar );
						}
						else
						{
							stmt.SetParameterVChar(12, (string)parms[17]);
						}
						// AppIsBaseApplication is a plain boolean at parms[18]. The pairs for
						// AppCliId, AppCliSecret and AppCliUserGUID follow it.
						stmt.SetParameter(13, (bool)parms[18]);
						if ( (bool)parms[19] )
						{
							stmt.setNull( 14 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(14, (string)parms[20]);
						}
						if ( (bool)parms[21] )
						{
							stmt.setNull( 15 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(15, (string)parms[22]);
						}
						if ( (bool)parms[23] )
						{
							stmt.setNull( 16 , System.Data.SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(16, (string)parms[24]);
						}
						if ( (bool)parms[25] )
						{
							stmt.setNull( 17 , System.Data.SqlDbType.DateTime );
						}
						else
						{
							stmt.SetParameterDatetime(17, (DateTime)parms[26]);
						}
						// AppType is unboxed as short even though its descriptor says GXType.Byte,
						// so the caller must box a short at parms[27].
						stmt.SetParameter(18, (short)parms[27]);
						// The last four values, AppCliEncKey and three booleans, have no null
						// flags and close the list at parms[31].
						stmt.SetParameterChar(19, (string)parms[28]);
						stmt.SetParameter(20, (bool)parms[29]);
						stmt.SetParameter(21, (bool)parms[30]);
						stmt.SetParameter(22, (bool)parms[31]);
						break;
			}
		}

		/// <summary>
		/// Returns the fixed data-store name that these cursor definitions belong to.
		/// </summary>
		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
