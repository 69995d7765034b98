/*
 * Defines the eight cursors used for remote logout over gam.Session and maps their rows into
 * buffers. Cursors 0, 3 and 6 are reads. The other five are updates that set a session's status to
 * 'F', most of them also writing an end date. They match by repository and either the session
 * token, SesExtToken or SesExtToken2. A cursor's index in getCursors is the number callers pass to
 * execute and getResults, and it must match its position in def.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
	public class gamremotelogout__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Built once, on the first getCursors call, and shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[]{
			new ForEachCursor(def[0])
			, new UpdateCursor(def[1])
			, new UpdateCursor(def[2])
			, new ForEachCursor(def[3])
			, new UpdateCursor(def[4])
			, new UpdateCursor(def[5])
			, new ForEachCursor(def[6])
			, new UpdateCursor(def[7])
			};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00MM2;
				 // Each parameter list binds, in order, to the :name placeholders of the statement
				 // that uses it, with the declared type and length. For example, the repository id
				 // is a 9-digit Int32 and the token is 120 characters.
				 prmP00MM2 = new Object[] {
				 new ParDef("AV58Sessions_1_repositoryid",GXType.Int32,9,0) ,
				 new ParDef("AV59Sessions_2_token",GXType.NVarChar,120,0)
				 } ;
				 Object[] prmP00MM3;
				 prmP00MM3 = new Object[] {
				 new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				 new ParDef("AV58Sessions_1_repositoryid",GXType.Int32,9,0) ,
				 new ParDef("AV59Sessions_2_token",GXType.NVarChar,120,0)
				 } ;
				 Object[] prmP00MM4;
				 prmP00MM4 = new Object[] {
				 new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				 new ParDef("AV58Sessions_1_repositoryid",GXType.Int32,9,0) ,
				 new ParDef("AV59Sessions_2_token",GXType.NVarChar,120,0)
				 } ;
				 // Parameters for cursor 3, which reads the session only if its status is already
				 // 'F'.
				 Object[] prmP00MM5;
				 prmP00MM5 = new Object[] {
				 new ParDef("AV58Sessions_1_repositoryid",GXType.Int32,9,0) ,
				 new ParDef("AV59Sessions_2_token",GXType.NVarChar,120,0)
				 } ;
				 // Parameters for cursor 4, which finishes the active sessions in a repository
				 // whose SesExtToken2 equals the given token.
				 Object[] prmP00MM6;
				 prmP00MM6 = new Object[] {
				 new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				 new ParDef("AV15CacheRepository__Id",GXType.Int32,9,0) ,
				 new ParDef("AV44TokenToFinish",GXType.NVarChar,120,0)
				 } ;
				 // Parameters for cursor 5, which sets 'F' on active sessions matching SesExtToken
				 // and leaves their end date untouched.
				 Object[] prmP00MM7;
				 prmP00MM7 = new Object[] {
				 new ParDef("AV15CacheRepository__Id",GXType.Int32,9,0) ,
				 new ParDef("AV43TokenParentIP",GXType.NVarChar,120,0)
				 } ;
				 // Parameters for cursor 6, which lists the 'F' sessions with the given
				 // SesExtToken whose end date equals the DATE '00010101' literal.
				 Object[] prmP00MM8;
				 prmP00MM8 = new Object[] {
				 new ParDef("AV15CacheRepository__Id",GXType.Int32,9,0) ,
				 new ParDef("AV43TokenParentIP",GXType.NVarChar,120,0)
				 } ;
				 // Parameters for cursor 7, which finishes the session by repository and token
				 // whatever its current status.
				 Object[] prmP00MM9;
				 prmP00MM9 = new Object[] {
				 new ParDef("SesEndDate",GXType.DateTime,10,5) ,
				 new ParDef("AV58Sessions_1_repositoryid",GXType.Int32,9,0) ,
				 new ParDef("AV59Sessions_2_token",GXType.NVarChar,120,0)
				 } ;
				 // Cursor 0 reads one session by repository and token. Cursor 1 finishes that
				 // session unless it is already 'F' or 'R', and also empties its refresh token.
				 // Cursor 2 finishes it only while its status is 'A'.
				 def= new CursorDef[] {
					 new CursorDef("P00MM2", "SELECT SesToken, RepId, SesExtToken, UserGUID, SesAppId FROM gam.Session WHERE RepId = :AV58Sessions_1_repositoryid and SesToken = ( :AV59Sessions_2_token) ORDER BY RepId, SesToken ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MM2,1, GxCacheFrequency.OFF,false,true )
					,new CursorDef("P00MM3", "UPDATE gam.Session SET SesEndDate=:SesEndDate, SesSts='F', SesRefreshToken=''  WHERE (RepId = :AV58Sessions_1_repositoryid and SesToken = ( :AV59Sessions_2_token)) AND (SesSts <> ( 'F') and SesSts <> ( 'R'))", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00MM3)
					,new CursorDef("P00MM4", "UPDATE gam.Session SET SesEndDate=:SesEndDate, SesSts='F'  WHERE (RepId = :AV58Sessions_1_repositoryid and SesToken = ( :AV59Sessions_2_token)) AND (SesSts = ( 'A'))", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00MM4)
					,new CursorDef("P00MM5", "SELECT SesSts, SesToken, RepId, SesExtToken FROM gam.Session WHERE (RepId = :AV58Sessions_1_repositoryid and SesToken = ( :AV59Sessions_2_token)) AND (SesSts = ( 'F')) ORDER BY RepId, SesToken ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MM5,1, GxCacheFrequency.OFF,false,true )
					,new CursorDef("P00MM6", "UPDATE gam.Session SET SesEndDate=:SesEndDate, SesSts='F'  WHERE (RepId = :AV15CacheRepository__Id) AND (SesExtToken2 = ( :AV44TokenToFinish)) AND (SesSts = ( 'A'))", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00MM6)
					,new CursorDef("P00MM7", "UPDATE gam.Session SET SesSts='F'  WHERE (RepId = :AV15CacheRepository__Id) AND (SesExtToken = ( :AV43TokenParentIP)) AND (SesSts = ( 'A'))", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00MM7)
					,new CursorDef("P00MM8", "SELECT SesEndDate, SesSts, SesExtToken, RepId, SesToken, SesAppId, SesURL FROM gam.Session WHERE (RepId = :AV15CacheRepository__Id and SesExtToken = ( :AV43TokenParentIP)) AND ((SesEndDate = DATE '00010101')) AND (SesSts = ( 'F')) ORDER BY RepId, SesExtToken ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00MM8,1, GxCacheFrequency.OFF,false,true )
					,new CursorDef("P00MM9", "UPDATE gam.Session SET SesEndDate=:SesEndDate, SesSts='F'  WHERE RepId = :AV58Sessions_1_repositoryid and SesToken = ( :AV59Sessions_2_token)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00MM9)
				 };
			}
		}

		/// <summary>
		/// Only the read cursors 0, 3 and 6 have cases, since the update cursors return no rows to
		/// copy. Buffer slots follow select-list order, with a null flag right after each nullable
		/// column.
		/// </summary>
		public  void getResults( int cursor ,
                                 IFieldGetter rslt ,
                                 Object[] buf )
		{
          switch ( cursor )
          {
						 // UserGUID (40 characters) and SesAppId each have a wasNull flag in the
						 // next slot, so seven buffer entries hold five columns.
						 case 0 :
							((String[]) buf[0])[0] = rslt.getString(1, 120);
							((int[]) buf[1])[0] = rslt.getInt(2);
							((String[]) buf[2])[0] = rslt.getString(3, 120);
							((String[]) buf[3])[0] = rslt.getString(4, 40);
							((bool[]) buf[4])[0] = rslt.wasNull(4);
							((long[]) buf[5])[0] = rslt.getLong(5);
							((bool[]) buf[6])[0] = rslt.wasNull(5);
                             return;
						 // The status is read as a single character; the token and SesExtToken are
						 // read up to 120 characters.
						 case 3 :
							((String[]) buf[0])[0] = rslt.getString(1, 1);
							((String[]) buf[1])[0] = rslt.getString(2, 120);
							((int[]) buf[2])[0] = rslt.getInt(3);
							((String[]) buf[3])[0] = rslt.getString(4, 120);
                             return;
						 // SesURL is read with getVarchar and no length cap, unlike the other
						 // strings. SesAppId again has its null flag, here at buf[6].
						 case 6 :
							((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
							((String[]) buf[1])[0] = rslt.getString(2, 1);
							((String[]) buf[2])[0] = rslt.getString(3, 120);
							((int[]) buf[3])[0] = rslt.getInt(4);
							((String[]) buf[4])[0] = rslt.getString(5, 120);
							((long[]) buf[5])[0] = rslt.getLong(6);
							((bool[]) buf[6])[0] = rslt.wasNull(6);
							((String[]) buf[7])[0] = rslt.getVarchar(7);
                             return;
          }
		}

		/// <summary>
		/// All eight cursors run against the store named here.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM" ;
		}

	}

}
