/*
 * Defines the SQL cursors that read and write rows of the gam.SysPar table, keyed by a
 * 30-character SysParId and holding a 254-character SysParVal, and copies the fetched columns into
 * caller buffers. getCursors hands out eight cursors whose positions match the definition array,
 * and getResults uses the same positions to know which columns each query returns. Positions 4 to
 * 6 insert, update and delete, and the others select.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Web;
using GeneXus.Security;
using GeneXus.Utils;
using System.Xml.Serialization;

namespace GeneXus.Security.API {
public class syspar_bc__default : DataStoreHelperBase, IDataStoreHelper
{
 /// <summary>
 /// The array is static, shared by all instances and built on the first getCursors call; later
 /// calls reuse it.
 /// </summary>
 private static CursorDef[] def;

 public ICursor[] getCursors( )
 {
    cursorDefinitions();
    // The position of each cursor in this array is the cursor number used by callers and by
    // getResults, so entries must stay aligned with def.
    return new Cursor[] {
     new ForEachCursor(def[0])
    ,new ForEachCursor(def[1])
    ,new ForEachCursor(def[2])
    ,new ForEachCursor(def[3])
    ,new UpdateCursor(def[4])
    ,new UpdateCursor(def[5])
    ,new UpdateCursor(def[6])
    ,new ForEachCursor(def[7])
   };
}

private void cursorDefinitions( )
{
    if ( def == null )
    {
       // Entry 0 locks the matched row with FOR UPDATE OF SysPar, entry 1 reads it without a lock,
       // and entry 3 fetches only the key. Each write statement runs inside the gxupdate
       // savepoint, and the update binds SysParVal before SysParId to match the order of its
       // placeholders.
       def= new CursorDef[] {
           new CursorDef("BC00042", "SELECT SysParId, SysParVal FROM gam.SysPar WHERE SysParId = :SysParId  FOR UPDATE OF SysPar", true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new ParDef("SysParId",GXType.Char,30,0)}, 1, GxCacheFrequency.OFF, true, false )
          ,new CursorDef("BC00043", "SELECT SysParId, SysParVal FROM gam.SysPar WHERE SysParId = :SysParId ", true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new ParDef("SysParId",GXType.Char,30,0)}, 1, GxCacheFrequency.OFF, true, false )
          ,new CursorDef("BC00044", "SELECT TM1.SysParId, TM1.SysParVal FROM gam.SysPar TM1 WHERE TM1.SysParId = ( :SysParId) ORDER BY TM1.SysParId ", true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new ParDef("SysParId",GXType.Char,30,0)}, 100, GxCacheFrequency.OFF, true, false )
          ,new CursorDef("BC00045", "SELECT SysParId FROM gam.SysPar WHERE SysParId = :SysParId ", true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new ParDef("SysParId",GXType.Char,30,0)}, 1, GxCacheFrequency.OFF, true, false )
          ,new CursorDef("BC00046", "SAVEPOINT gxupdate;INSERT INTO gam.SysPar(SysParId, SysParVal) VALUES(:SysParId, :SysParVal);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT,new Object[] {new ParDef("SysParId",GXType.Char,30,0) ,new ParDef("SysParVal",GXType.Char,254,0)} )
          ,new CursorDef("BC00047", "SAVEPOINT gxupdate;UPDATE gam.SysPar SET SysParVal=:SysParVal  WHERE SysParId = :SysParId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK,new Object[] {new ParDef("SysParVal",GXType.Char,254,0) ,new ParDef("SysParId",GXType.Char,30,0)} )
          ,new CursorDef("BC00048", "SAVEPOINT gxupdate;DELETE FROM gam.SysPar  WHERE SysParId = :SysParId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK,new Object[] {new ParDef("SysParId",GXType.Char,30,0)} )
          ,new CursorDef("BC00049", "SELECT TM1.SysParId, TM1.SysParVal FROM gam.SysPar TM1 WHERE TM1.SysParId = ( :SysParId) ORDER BY TM1.SysParId ", true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new ParDef("SysParId",GXType.Char,30,0)}, 100, GxCacheFrequency.OFF, true, false )
       };
    }
 }

 public void getResults( int cursor ,
                         IFieldGetter rslt ,
                         Object[] buf )
 {
    // Cursors 4 to 6 have no case because write statements return no rows, and cursor 3 fills only
    // buf[0] because it selects only the key.
    switch ( cursor )
    {
          // Columns are read by 1-based position with the declared lengths, 30 for the id and 254
          // for the value, into the first element of each buffer array.
          case 0 :
             ((string[]) buf[0])[0] = rslt.getString(1, 30);
             ((string[]) buf[1])[0] = rslt.getString(2, 254);
             return;
          case 1 :
             ((string[]) buf[0])[0] = rslt.getString(1, 30);
             ((string[]) buf[1])[0] = rslt.getString(2, 254);
             return;
          case 2 :
             ((string[]) buf[0])[0] = rslt.getString(1, 30);
             ((string[]) buf[1])[0] = rslt.getString(2, 254);
             return;
          case 3 :
             ((string[]) buf[0])[0] = rslt.getString(1, 30);
             return;
          case 7 :
             ((string[]) buf[0])[0] = rslt.getString(1, 30);
             ((string[]) buf[1])[0] = rslt.getString(2, 254);
             return;
    }
 }

 public override String getDataStoreName( )
 {
    // The name "GAM" selects the data store that these cursors run against.
    return "GAM";
 }

}

}
