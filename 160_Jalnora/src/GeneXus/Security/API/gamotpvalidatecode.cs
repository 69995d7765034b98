/*
 * Holds the data-store helpers behind OTP code validation. The helper for the "GAM" store defines
 * no cursors. The default-store helper defines one query over gam.Session and six updates on
 * gam.Session and gam."User". getCursors wraps entries of a static definition array, which
 * cursorDefinitions fills once on first use. getResults copies the query's columns into the
 * caller's buffers.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Webpanels;
using GeneXus.WebSockets;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using GeneXus.Mail.Model;
using System.Security;
using System.Xml.Serialization;
using System.Web;
using System.Data.Common;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Defines no cursors; only the data-store name is returned.
	/// </summary>
	public class gamotpvalidatecode__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Static, so it is shared by all instances and built once; later calls reuse the same
		/// definitions.
		/// </summary>
		static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[]{ };
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def = new GeneXus.Data.NTier.ADO.CursorDef[] {
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
       {
	 }

		public override string getDataStoreName( )
		{
			return "GAM";
		}
	}

	public class gamotpvalidatecode__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Each array position must match the def index, and callers refer to cursors by this
			// index: 0 is the session query, 1 and 2 update the session, 3 to 6 update the user.
			return new GeneXus.Data.NTier.ADO.Cursor[]{ new ForEachCursor(def[0])
			, new UpdateCursor(def[1])
			, new UpdateCursor(def[2])
			, new UpdateCursor(def[3])
			, new UpdateCursor(def[4])
			, new UpdateCursor(def[5])
			, new UpdateCursor(def[6])
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 // Each parameter list must follow the order of the placeholders in its SQL text,
				 // because values are bound by position.
				 Object[] prmP00P92;
				 prmP00P92 = new Object[] {
				new ParDef("AV11CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("AV8Application__Id",GXType.Int64,12,0) ,
				new ParDef("AV10AuthenticationTypeName",GXType.NChar,60,0) ,
				new ParDef("AV29User__Guid",GXType.NChar,40,0) ,
				new ParDef("AV27SesSts",GXType.NChar,1,0) ,
				new ParDef("AV25SesOTP",GXType.VarChar,250,0) ,
				new ParDef("AV20Now",GXType.DateTime,8,5)
				} ;
				 Object[] prmP00P93;
				 // SesAppTokenExp is nullable, so the activating update can store a null token
				 // expiry.
				 prmP00P93 = new Object[] {
				new ParDef("SesAppTokenExp",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("SesLastAcc",GXType.DateTime,10,5) ,
				new ParDef("SesLogDate",GXType.DateTime,10,5) ,
				new ParDef("AV11CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("AV28Token",GXType.NChar,120,0)
				} ;
				 Object[] prmP00P94;
				 prmP00P94 = new Object[] {
				new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				new ParDef("AV11CacheRepository__Id",GXType.Int32,9,0) ,
				new ParDef("AV28Token",GXType.NChar,120,0)
				} ;
				 Object[] prmP00P95;
				 prmP00P95 = new Object[] {
				new ParDef("UserOTPFailedAttempts",GXType.Int16,3,0){Nullable=true} ,
				new ParDef("AV29User__Guid",GXType.NChar,40,0)
				} ;
				 Object[] prmP00P96;
				 prmP00P96 = new Object[] {
				new ParDef("UserOTPLastLockedDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("UserOTPNumberLocked",GXType.Int16,3,0){Nullable=true} ,
				new ParDef("UserOTPFailedAttempts",GXType.Int16,3,0){Nullable=true} ,
				new ParDef("UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("AV29User__Guid",GXType.NChar,40,0)
				} ;
				 Object[] prmP00P97;
				 prmP00P97 = new Object[] {
				new ParDef("UserOTPLastLockedDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("UserOTPNumberLocked",GXType.Int16,3,0){Nullable=true} ,
				new ParDef("UserOTPFailedAttempts",GXType.Int16,3,0){Nullable=true} ,
				new ParDef("AV29User__Guid",GXType.NChar,40,0)
				} ;
				 Object[] prmP00P98;
				 prmP00P98 = new Object[] {
				new ParDef("UserOTPFailedAttempts",GXType.Int16,3,0){Nullable=true} ,
				new ParDef("AV29User__Guid",GXType.NChar,40,0)
				} ;
				 def= new GeneXus.Data.NTier.ADO.CursorDef[] {
				new CursorDef("P00P92", "SELECT SesOTPExpire, SesOTP, SesSts, UserGUID, SesAutTypeName, SesAppId, RepId, SesToken, SesType, SesAppTokenExp, SesDate FROM gam.Session WHERE (RepId = :AV11CacheRepository__Id and SesAppId = :AV8Application__Id and SesAutTypeName = ( :AV10AuthenticationTypeName) and UserGUID = ( :AV29User__Guid) and SesSts = ( :AV27SesSts) and SesOTP = ( :AV25SesOTP)) AND (SesOTPExpire >= :AV20Now) ORDER BY RepId, SesAppId, SesAutTypeName, UserGUID, SesSts, SesOTP, SesDate DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00P92,1, GxCacheFrequency.OFF ,false,true )
				,new CursorDef("P00P93", "UPDATE gam.Session SET SesOTPExpire=DATE '00010101', SesOTP='', SesAppTokenExp=:SesAppTokenExp, SesLastAcc=:SesLastAcc, SesLogDate=:SesLogDate, SesSts='A'  WHERE RepId = :AV11CacheRepository__Id and SesToken = ( :AV28Token)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00P93)
				,new CursorDef("P00P94", "UPDATE gam.Session SET SesOTPExpire=DATE '00010101', SesOTP='', SesEndDate=:SesEndDate, SesSts='E'  WHERE RepId = :AV11CacheRepository__Id and SesToken = ( :AV28Token)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00P94)
				,new CursorDef("P00P95", "UPDATE gam.\"User\" SET UserOTPFailedAttempts=:UserOTPFailedAttempts  WHERE UserGUID = ( :AV29User__Guid)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00P95)
				,new CursorDef("P00P96", "UPDATE gam.\"User\" SET UserOTPLastLockedDate=:UserOTPLastLockedDate, UserOTPNumberLocked=:UserOTPNumberLocked, UserOTPFailedAttempts=:UserOTPFailedAttempts, UserBlkLastDate=:UserBlkLastDate, UserIsBlk=TRUE  WHERE UserGUID = ( :AV29User__Guid)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00P96)
				,new CursorDef("P00P97", "UPDATE gam.\"User\" SET UserOTPLastLockedDate=:UserOTPLastLockedDate, UserOTPNumberLocked=:UserOTPNumberLocked, UserOTPFailedAttempts=:UserOTPFailedAttempts  WHERE UserGUID = ( :AV29User__Guid)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00P97)
				,new CursorDef("P00P98", "UPDATE gam.\"User\" SET UserOTPFailedAttempts=:UserOTPFailedAttempts  WHERE UserGUID = ( :AV29User__Guid)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00P98)
				};
			}
		}

		/// <summary>
		/// Only cursor 0 returns rows; update cursors never reach this switch.
		/// </summary>
		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
       {
			switch ( cursor )
			{
						// Nullable columns fill two slots, the value and then its wasNull flag.
						// For example, column 1 fills buf[0] and buf[1]. Columns 3, 7, 8, 9 and 11
						// get no flag, so the buffer indices shift. The getString lengths 1, 40,
						// 60 and 120 match the fixed widths of those columns.
						case 0 :
						((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((string[]) buf[2])[0] = rslt.getVarchar(2);
						((bool[]) buf[3])[0] = rslt.wasNull(2);
						((string[]) buf[4])[0] = rslt.getString(3, 1);
						((string[]) buf[5])[0] = rslt.getString(4, 40);
						((bool[]) buf[6])[0] = rslt.wasNull(4);
						((string[]) buf[7])[0] = rslt.getString(5, 60);
						((bool[]) buf[8])[0] = rslt.wasNull(5);
						((long[]) buf[9])[0] = rslt.getLong(6);
						((bool[]) buf[10])[0] = rslt.wasNull(6);
						((int[]) buf[11])[0] = rslt.getInt(7);
						((string[]) buf[12])[0] = rslt.getString(8, 120);
						((short[]) buf[13])[0] = rslt.getShort(9);
						((DateTime[]) buf[14])[0] = rslt.getGXDateTime(10);
						((bool[]) buf[15])[0] = rslt.wasNull(10);
						((DateTime[]) buf[16])[0] = rslt.getGXDateTime(11);
						break;
			}
		}

		public override string getDataStoreName( )
		{
			// The cursors are run against the data store named "GAM".
			return "GAM";
		}
	}

}
