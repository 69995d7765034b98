/*
 * Supplies the SQL statements and row readers for work on the GAM store's SysPar table and on four
 * named RepositoryNum rows of one repository. getCursors builds fifteen cursors from a single
 * static definition table, in five groups of three: a locking SELECT, then an UPDATE and an INSERT
 * on the same table. getResults copies rows from the five SELECT cursors into typed buffers that
 * the caller supplies. setParameters leaves binding to the base helper. Cursor numbers are
 * positions in def, so all three methods depend on that one numbering.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.Types;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
   public class gamreturnidentificator__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Shared by every instance and filled on the first getCursors call. Its indices are the
      /// cursor numbers that getResults and setParameters receive.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // Slot i wraps def[i]. The SELECT ... FOR UPDATE statements at 0, 3, 6, 9 and 12 become
         // ForEachCursor so their rows can be iterated. The UPDATE and INSERT statements after
         // each one become UpdateCursor, and those return no rows.
         Cursor[] cmdBufferCursors = new Cursor[15] ;
         cmdBufferCursors[0] = new ForEachCursor(def[0])
         ;
         cmdBufferCursors[1] = new UpdateCursor(def[1])
         ;
         cmdBufferCursors[2] = new UpdateCursor(def[2])
         ;
         cmdBufferCursors[3] = new ForEachCursor(def[3])
         ;
         cmdBufferCursors[4] = new UpdateCursor(def[4])
         ;
         cmdBufferCursors[5] = new UpdateCursor(def[5])
         ;
         cmdBufferCursors[6] = new ForEachCursor(def[6])
         ;
         cmdBufferCursors[7] = new UpdateCursor(def[7])
         ;
         cmdBufferCursors[8] = new UpdateCursor(def[8])
         ;
         cmdBufferCursors[9] = new ForEachCursor(def[9])
         ;
         cmdBufferCursors[10] = new UpdateCursor(def[10])
         ;
         cmdBufferCursors[11] = new UpdateCursor(def[11])
         ;
         cmdBufferCursors[12] = new ForEachCursor(def[12])
         ;
         cmdBufferCursors[13] = new UpdateCursor(def[13])
         ;
         cmdBufferCursors[14] = new UpdateCursor(def[14])
         ;
         return cmdBufferCursors ;
      }

      void IDataStoreHelper.setParameters( int cursor ,  IFieldSetter setter ,  object[] buf )
      {
         // No per-cursor handling is done here; binding is delegated to the base helper.
         base.setParameters( cursor, setter, buf);
      }

      private void cursorDefinitions( )
      {
         // Built only once; later calls reuse the static array.
         if ( def == null )
         {
            Object[] prmP00092 ;
            // Cursor 0 reads every SysPar row, so it binds no parameters.
            prmP00092 = new Object[] {
            } ;
            Object[] prmP00093 ;
            // The UPDATE binds the new value first and the key second, matching the order of
            // :SysParVal and :SysParId in its SQL text. The INSERT below reverses them to follow
            // its column list.
            prmP00093 = new Object[] {
            new ParDef("SysParVal",GXType.NVarChar,254,0) ,
            new ParDef("SysParId",GXType.NVarChar,30,0)
            } ;
            Object[] prmP00094 ;
            prmP00094 = new Object[] {
            new ParDef("SysParId",GXType.NVarChar,30,0) ,
            new ParDef("SysParVal",GXType.NVarChar,254,0)
            } ;
            Object[] prmP00095 ;
            // AV8RepId is the only bound filter. The RepNumId to match is a literal inside each
            // SELECT, so the four RepositoryNum groups differ only in that literal.
            prmP00095 = new Object[] {
            new ParDef("AV8RepId",GXType.Int32,9,0)
            } ;
            Object[] prmP00096 ;
            // Update parameters follow the SET list and then the WHERE keys (RepNumLast,
            // RepNumDate, RepId, RepNumId). Insert parameters follow the column list (RepId,
            // RepNumId, RepNumLast, RepNumDate). The same two layouts repeat in every group below.
            prmP00096 = new Object[] {
            new ParDef("RepNumLast",GXType.Int64,12,0) ,
            new ParDef("RepNumDate",GXType.DateTime,10,5) ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RepNumId",GXType.NVarChar,30,0)
            } ;
            Object[] prmP00097 ;
            prmP00097 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RepNumId",GXType.NVarChar,30,0) ,
            new ParDef("RepNumLast",GXType.Int64,12,0) ,
            new ParDef("RepNumDate",GXType.DateTime,10,5)
            } ;
            Object[] prmP00098 ;
            prmP00098 = new Object[] {
            new ParDef("AV8RepId",GXType.Int32,9,0)
            } ;
            Object[] prmP00099 ;
            prmP00099 = new Object[] {
            new ParDef("RepNumLast",GXType.Int64,12,0) ,
            new ParDef("RepNumDate",GXType.DateTime,10,5) ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RepNumId",GXType.NVarChar,30,0)
            } ;
            Object[] prmP000910 ;
            prmP000910 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RepNumId",GXType.NVarChar,30,0) ,
            new ParDef("RepNumLast",GXType.Int64,12,0) ,
            new ParDef("RepNumDate",GXType.DateTime,10,5)
            } ;
            Object[] prmP000911 ;
            prmP000911 = new Object[] {
            new ParDef("AV8RepId",GXType.Int32,9,0)
            } ;
            Object[] prmP000912 ;
            prmP000912 = new Object[] {
            new ParDef("RepNumLast",GXType.Int64,12,0) ,
            new ParDef("RepNumDate",GXType.DateTime,10,5) ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RepNumId",GXType.NVarChar,30,0)
            } ;
            Object[] prmP000913 ;
            prmP000913 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RepNumId",GXType.NVarChar,30,0) ,
            new ParDef("RepNumLast",GXType.Int64,12,0) ,
            new ParDef("RepNumDate",GXType.DateTime,10,5)
            } ;
            Object[] prmP000914 ;
            prmP000914 = new Object[] {
            new ParDef("AV8RepId",GXType.Int32,9,0)
            } ;
            Object[] prmP000915 ;
            prmP000915 = new Object[] {
            new ParDef("RepNumLast",GXType.Int64,12,0) ,
            new ParDef("RepNumDate",GXType.DateTime,10,5) ,
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RepNumId",GXType.NVarChar,30,0)
            } ;
            Object[] prmP000916 ;
            prmP000916 = new Object[] {
            new ParDef("RepId",GXType.Int32,9,0) ,
            new ParDef("RepNumId",GXType.NVarChar,30,0) ,
            new ParDef("RepNumLast",GXType.Int64,12,0) ,
            new ParDef("RepNumDate",GXType.DateTime,10,5)
            } ;
            // Each group of three is a locking SELECT followed by an UPDATE and an INSERT on the
            // same table. FOR UPDATE OF locks the rows read until the transaction ends, so another
            // session cannot lock the same SysPar or RepositoryNum row for its own read-then-write
            // in the meantime. Every write is wrapped in SAVEPOINT gxupdate ... RELEASE SAVEPOINT
            // and carries GX_ROLLBACKSAVEPOINT, so a failed statement can be rolled back to that
            // savepoint without undoing earlier work in the transaction.
            def= new CursorDef[] {
                new CursorDef("P00092", "SELECT SysParId, SysParVal FROM gam.SysPar ORDER BY SysParId  FOR UPDATE OF SysPar", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00092,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("P00093", "SAVEPOINT gxupdate;UPDATE gam.SysPar SET SysParVal=:SysParVal  WHERE SysParId = :SysParId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00093)
               ,new CursorDef("P00094", "SAVEPOINT gxupdate;INSERT INTO gam.SysPar(SysParId, SysParVal) VALUES(:SysParId, :SysParVal);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK,prmP00094)
               ,new CursorDef("P00095", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM gam.RepositoryNum WHERE RepId = :AV8RepId and RepNumId = ( 'SecurityPolicy') ORDER BY RepId, RepNumId  FOR UPDATE OF RepositoryNum", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00095,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P00096", "SAVEPOINT gxupdate;UPDATE gam.RepositoryNum SET RepNumLast=:RepNumLast, RepNumDate=:RepNumDate  WHERE RepId = :RepId AND RepNumId = :RepNumId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00096)
               ,new CursorDef("P00097", "SAVEPOINT gxupdate;INSERT INTO gam.RepositoryNum(RepId, RepNumId, RepNumLast, RepNumDate) VALUES(:RepId, :RepNumId, :RepNumLast, :RepNumDate);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK,prmP00097)
               ,new CursorDef("P00098", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM gam.RepositoryNum WHERE RepId = :AV8RepId and RepNumId = ( 'Role') ORDER BY RepId, RepNumId  FOR UPDATE OF RepositoryNum", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00098,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P00099", "SAVEPOINT gxupdate;UPDATE gam.RepositoryNum SET RepNumLast=:RepNumLast, RepNumDate=:RepNumDate  WHERE RepId = :RepId AND RepNumId = :RepNumId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00099)
               ,new CursorDef("P000910", "SAVEPOINT gxupdate;INSERT INTO gam.RepositoryNum(RepId, RepNumId, RepNumLast, RepNumDate) VALUES(:RepId, :RepNumId, :RepNumLast, :RepNumDate);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK,prmP000910)
               ,new CursorDef("P000911", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM gam.RepositoryNum WHERE RepId = :AV8RepId and RepNumId = ( 'AppType') ORDER BY RepId, RepNumId  FOR UPDATE OF RepositoryNum", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000911,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P000912", "SAVEPOINT gxupdate;UPDATE gam.RepositoryNum SET RepNumLast=:RepNumLast, RepNumDate=:RepNumDate  WHERE RepId = :RepId AND RepNumId = :RepNumId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000912)
               ,new CursorDef("P000913", "SAVEPOINT gxupdate;INSERT INTO gam.RepositoryNum(RepId, RepNumId, RepNumLast, RepNumDate) VALUES(:RepId, :RepNumId, :RepNumLast, :RepNumDate);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK,prmP000913)
               ,new CursorDef("P000914", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM gam.RepositoryNum WHERE RepId = :AV8RepId and RepNumId = ( 'Application') ORDER BY RepId, RepNumId  FOR UPDATE OF RepositoryNum", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000914,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P000915", "SAVEPOINT gxupdate;UPDATE gam.RepositoryNum SET RepNumLast=:RepNumLast, RepNumDate=:RepNumDate  WHERE RepId = :RepId AND RepNumId = :RepNumId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000915)
               ,new CursorDef("P000916", "SAVEPOINT gxupdate;INSERT INTO gam.RepositoryNum(RepId, RepNumId, RepNumLast, RepNumDate) VALUES(:RepId, :RepNumId, :RepNumLast, :RepNumDate);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK,prmP000916)
            };
         }
      }

      /// <summary>
      /// Copies the current row of a SELECT cursor into the caller's buffers. Each buf entry is a
      /// one-element typed array, so the value read lands in element 0. Update and insert cursors
      /// match no case and leave buf untouched.
      /// </summary>
      public void getResults( int cursor ,  IFieldGetter rslt ,  Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1 is SysParId and column 2 is SysParVal. The read lengths 30 and 254 match
               // the NVarChar sizes declared for those two parameters.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30) ;
                  ((string[]) buf[1])[0] = rslt.getString(2, 254) ;
                  break;
               // Column order follows the SELECT list RepNumId, RepId, RepNumLast, RepNumDate. So
               // buf[0] gets the string id, buf[1] the int RepId, buf[2] the long and buf[3] the
               // date. A caller passing arrays of other element types here would fail these casts.
               case 3 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30) ;
                  ((int[]) buf[1])[0] = rslt.getInt(2) ;
                  ((long[]) buf[2])[0] = rslt.getLong(3) ;
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4) ;
                  break;
               // Same layout as cursor 3, since all four RepositoryNum SELECTs share one column
               // list.
               case 6 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30) ;
                  ((int[]) buf[1])[0] = rslt.getInt(2) ;
                  ((long[]) buf[2])[0] = rslt.getLong(3) ;
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4) ;
                  break;
               case 9 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30) ;
                  ((int[]) buf[1])[0] = rslt.getInt(2) ;
                  ((long[]) buf[2])[0] = rslt.getLong(3) ;
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4) ;
                  break;
               case 12 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30) ;
                  ((int[]) buf[1])[0] = rslt.getInt(2) ;
                  ((long[]) buf[2])[0] = rslt.getLong(3) ;
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4) ;
                  break;
         }
      }

      /// <summary>
      /// The name ties these cursors to the GAM data store, which matches the gam schema prefix in
      /// every statement.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
