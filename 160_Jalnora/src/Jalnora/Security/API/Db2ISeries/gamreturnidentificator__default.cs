/*
 * Supplies the SQL and parameter layouts for fifteen statements on the "GAM" data store over DB2
 * for iSeries. The statements come in five groups of three: a SELECT ... FOR UPDATE that reads and
 * locks one row, then an UPDATE and an INSERT on that row's table. One group covers the SysPar row
 * whose SysParId is 'LastRepId'. The other four cover the RepositoryNum rows whose RepNumId is
 * 'SecurityPolicy', 'Role', 'AppType' or 'Application' for a given RepId. getCursors wraps a
 * static definition array that cursorDefinitions fills on first use. getResults copies fetched
 * rows for the SELECT cursors and setParameters binds values for the others, both keyed by the
 * same cursor index.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Webservice;
using GeneXus.Mail;
using IBM.Data.DB2.iSeries;
using System.Xml.Serialization;
namespace Jalnora.Security.API.Db2ISeries {
   public class gamreturnidentificator__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         // Must run before def is read below; it builds the definitions only while def is still
         // null.
         cursorDefinitions();
         // Cursor i wraps def[i]. The SELECTs at 0, 3, 6, 9 and 12 become ForEachCursor and the
         // rest become UpdateCursor, which also runs the INSERTs. The switch cases in getResults
         // and setParameters depend on this exact order.
         Cursor[] cursors = new Cursor[15];
         cursors[0] = new ForEachCursor(def[0]);
         cursors[1] = new UpdateCursor(def[1]);
         cursors[2] = new UpdateCursor(def[2]);
         cursors[3] = new ForEachCursor(def[3]);
         cursors[4] = new UpdateCursor(def[4]);
         cursors[5] = new UpdateCursor(def[5]);
         cursors[6] = new ForEachCursor(def[6]);
         cursors[7] = new UpdateCursor(def[7]);
         cursors[8] = new UpdateCursor(def[8]);
         cursors[9] = new ForEachCursor(def[9]);
         cursors[10] = new UpdateCursor(def[10]);
         cursors[11] = new UpdateCursor(def[11]);
         cursors[12] = new ForEachCursor(def[12]);
         cursors[13] = new UpdateCursor(def[13]);
         cursors[14] = new UpdateCursor(def[14]);
         return cursors;
      }

      /// <summary>
      /// Static, so all instances share one set of definitions, built by the first getCursors call
      /// and reused afterwards.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // P00092 has no parameters because its filter value is written into the SQL text; this
            // is why setParameters has no case 0.
            Object[] prmP00092;
            prmP00092 = new Object[] {
            } ;
            Object[] prmP00093;
            // Each entry gives a parameter name, its iDB2 type and its size; the 254 and 30 here
            // match the lengths getResults reads for SysParVal and SysParId.
            prmP00093 = new Object[] {
            new Object[] {"SysParVal",iDB2DbType.iDB2VarChar,254,0} ,
            new Object[] {"SysParId",iDB2DbType.iDB2VarChar,30,0}
            } ;
            // The order follows the SQL: the UPDATE above binds SysParVal before SysParId (SET
            // before WHERE), while this INSERT binds SysParId first to match its column list.
            Object[] prmP00094;
            prmP00094 = new Object[] {
            new Object[] {"SysParId",iDB2DbType.iDB2VarChar,30,0} ,
            new Object[] {"SysParVal",iDB2DbType.iDB2VarChar,254,0}
            } ;
            Object[] prmP00095;
            // The RepId filter appears twice in the WHERE text, so two values are bound. Both
            // conditions must hold, so two different values match no row; RepId 7 is sent as {7,
            // 7}.
            prmP00095 = new Object[] {
            new Object[] {"AV8RepId",iDB2DbType.iDB2Integer,9,0} ,
            new Object[] {"AV8RepId",iDB2DbType.iDB2Integer,9,0}
            } ;
            Object[] prmP00096;
            // UPDATE layout: the SET columns RepNumLast and RepNumDate come before the WHERE keys
            // RepId and RepNumId, in the order of the question marks.
            prmP00096 = new Object[] {
            new Object[] {"RepNumLast",iDB2DbType.iDB2BigInt,12,0} ,
            new Object[] {"RepNumDate",iDB2DbType.iDB2Date,10,5} ,
            new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0} ,
            new Object[] {"RepNumId",iDB2DbType.iDB2VarChar,30,0}
            } ;
            Object[] prmP00097;
            // INSERT layout follows the column list instead: RepId, RepNumId, RepNumLast,
            // RepNumDate.
            prmP00097 = new Object[] {
            new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0} ,
            new Object[] {"RepNumId",iDB2DbType.iDB2VarChar,30,0} ,
            new Object[] {"RepNumLast",iDB2DbType.iDB2BigInt,12,0} ,
            new Object[] {"RepNumDate",iDB2DbType.iDB2Date,10,5}
            } ;
            // The remaining groups reuse these same three layouts; only the RepNumId literal in
            // each SELECT differs.
            Object[] prmP00098;
            prmP00098 = new Object[] {
            new Object[] {"AV8RepId",iDB2DbType.iDB2Integer,9,0} ,
            new Object[] {"AV8RepId",iDB2DbType.iDB2Integer,9,0}
            } ;
            Object[] prmP00099;
            prmP00099 = new Object[] {
            new Object[] {"RepNumLast",iDB2DbType.iDB2BigInt,12,0} ,
            new Object[] {"RepNumDate",iDB2DbType.iDB2Date,10,5} ,
            new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0} ,
            new Object[] {"RepNumId",iDB2DbType.iDB2VarChar,30,0}
            } ;
            Object[] prmP000910;
            prmP000910 = new Object[] {
            new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0} ,
            new Object[] {"RepNumId",iDB2DbType.iDB2VarChar,30,0} ,
            new Object[] {"RepNumLast",iDB2DbType.iDB2BigInt,12,0} ,
            new Object[] {"RepNumDate",iDB2DbType.iDB2Date,10,5}
            } ;
            Object[] prmP000911;
            prmP000911 = new Object[] {
            new Object[] {"AV8RepId",iDB2DbType.iDB2Integer,9,0} ,
            new Object[] {"AV8RepId",iDB2DbType.iDB2Integer,9,0}
            } ;
            Object[] prmP000912;
            prmP000912 = new Object[] {
            new Object[] {"RepNumLast",iDB2DbType.iDB2BigInt,12,0} ,
            new Object[] {"RepNumDate",iDB2DbType.iDB2Date,10,5} ,
            new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0} ,
            new Object[] {"RepNumId",iDB2DbType.iDB2VarChar,30,0}
            } ;
            Object[] prmP000913;
            prmP000913 = new Object[] {
            new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0} ,
            new Object[] {"RepNumId",iDB2DbType.iDB2VarChar,30,0} ,
            new Object[] {"RepNumLast",iDB2DbType.iDB2BigInt,12,0} ,
            new Object[] {"RepNumDate",iDB2DbType.iDB2Date,10,5}
            } ;
            Object[] prmP000914;
            prmP000914 = new Object[] {
            new Object[] {"AV8RepId",iDB2DbType.iDB2Integer,9,0} ,
            new Object[] {"AV8RepId",iDB2DbType.iDB2Integer,9,0}
            } ;
            Object[] prmP000915;
            prmP000915 = new Object[] {
            new Object[] {"RepNumLast",iDB2DbType.iDB2BigInt,12,0} ,
            new Object[] {"RepNumDate",iDB2DbType.iDB2Date,10,5} ,
            new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0} ,
            new Object[] {"RepNumId",iDB2DbType.iDB2VarChar,30,0}
            } ;
            Object[] prmP000916;
            prmP000916 = new Object[] {
            new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0} ,
            new Object[] {"RepNumId",iDB2DbType.iDB2VarChar,30,0} ,
            new Object[] {"RepNumLast",iDB2DbType.iDB2BigInt,12,0} ,
            new Object[] {"RepNumDate",iDB2DbType.iDB2Date,10,5}
            } ;
            // Position in this array is the cursor index. Each SELECT uses FOR UPDATE, which locks
            // the row it reads until the transaction ends. The SELECTs and UPDATEs carry
            // GX_MASKLOOPLOCK in addition to GX_NOMASK, while the INSERTs carry only GX_NOMASK.
            def= new CursorDef[] {
                new CursorDef("P00092", "SELECT SysParId, SysParVal FROM SysPar WHERE (SysParId = 'LastRepId') AND (SysParId = 'LastRepId')  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00092,1,0,true,false )
               ,new CursorDef("P00093", "UPDATE SysPar SET SysParVal=?  WHERE SysParId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00093)
               ,new CursorDef("P00094", "INSERT INTO SysPar(SysParId,SysParVal) VALUES(?, ?)", GxErrorMask.GX_NOMASK,prmP00094)
               ,new CursorDef("P00095", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM RepositoryNum WHERE (RepId = ? AND RepNumId = 'SecurityPolicy') AND (RepId = ? and RepNumId = 'SecurityPolicy')  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00095,1,0,true,false )
               ,new CursorDef("P00096", "UPDATE RepositoryNum SET RepNumLast=?, RepNumDate=?  WHERE RepId = ? AND RepNumId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00096)
               ,new CursorDef("P00097", "INSERT INTO RepositoryNum(RepId,RepNumId,RepNumLast,RepNumDate) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP00097)
               ,new CursorDef("P00098", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM RepositoryNum WHERE (RepId = ? AND RepNumId = 'Role') AND (RepId = ? and RepNumId = 'Role')  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00098,1,0,true,false )
               ,new CursorDef("P00099", "UPDATE RepositoryNum SET RepNumLast=?, RepNumDate=?  WHERE RepId = ? AND RepNumId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00099)
               ,new CursorDef("P000910", "INSERT INTO RepositoryNum(RepId,RepNumId,RepNumLast,RepNumDate) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP000910)
               ,new CursorDef("P000911", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM RepositoryNum WHERE (RepId = ? AND RepNumId = 'AppType') AND (RepId = ? and RepNumId = 'AppType')  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000911,1,0,true,false )
               ,new CursorDef("P000912", "UPDATE RepositoryNum SET RepNumLast=?, RepNumDate=?  WHERE RepId = ? AND RepNumId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000912)
               ,new CursorDef("P000913", "INSERT INTO RepositoryNum(RepId,RepNumId,RepNumLast,RepNumDate) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP000913)
               ,new CursorDef("P000914", "SELECT RepNumId, RepId, RepNumLast, RepNumDate FROM RepositoryNum WHERE (RepId = ? AND RepNumId = 'Application') AND (RepId = ? and RepNumId = 'Application')  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000914,1,0,true,false )
               ,new CursorDef("P000915", "UPDATE RepositoryNum SET RepNumLast=?, RepNumDate=?  WHERE RepId = ? AND RepNumId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000915)
               ,new CursorDef("P000916", "INSERT INTO RepositoryNum(RepId,RepNumId,RepNumLast,RepNumDate) VALUES(?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP000916)
            };
         }
      }

      /// <summary>
      /// Only the SELECT cursors produce rows. Each column goes into element 0 of the buf array at
      /// the same position, so buf must hold arrays of the matching element types in column order,
      /// or the casts throw InvalidCastException.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // SysPar row: SysParId is read up to 30 characters and SysParVal up to 254,
               // matching the declared VarChar sizes.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30);
                  ((string[]) buf[1])[0] = rslt.getString(2, 254);
                  break;
               // RepositoryNum row in SELECT column order: RepNumId as a string, RepId as an int,
               // RepNumLast as a long for the BigInt column, and RepNumDate through getGXDateTime.
               case 3 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
                  break;
               // Cases 6, 9 and 12 use the same layout as case 3; their SQL differs only in the
               // RepNumId it selects.
               case 6 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
                  break;
               case 9 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
                  break;
               case 12 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
                  break;
         }
      }

      /// <summary>
      /// Binds parms by position to the statement's question marks. Each parms entry must already
      /// be boxed as the type cast here: for example, an int boxed where a long is expected makes
      /// the unboxing cast throw.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               // UPDATE SysPar: the new value comes first, then the key.
               case 1 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  break;
               // INSERT SysPar: the key comes first, then the value. Both are strings, so swapping
               // them in parms would not throw; it would store each in the other's column.
               case 2 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  break;
               // Both parameters are the RepId used by the duplicated filter.
               case 3 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (int)parms[1]);
                  break;
               // UPDATE RepositoryNum: RepNumDate goes through SetParameterDatetime and the other
               // values through SetParameter.
               case 4 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameterDatetime(2, (DateTime)parms[1]);
                  stmt.SetParameter(3, (int)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  break;
               // INSERT RepositoryNum, bound in column-list order.
               case 5 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (long)parms[2]);
                  stmt.SetParameterDatetime(4, (DateTime)parms[3]);
                  break;
               // Cases 6 to 14 repeat the three patterns of cases 3 to 5 for the 'Role', 'AppType'
               // and 'Application' groups.
               case 6 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (int)parms[1]);
                  break;
               case 7 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameterDatetime(2, (DateTime)parms[1]);
                  stmt.SetParameter(3, (int)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  break;
               case 8 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (long)parms[2]);
                  stmt.SetParameterDatetime(4, (DateTime)parms[3]);
                  break;
               case 9 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (int)parms[1]);
                  break;
               case 10 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameterDatetime(2, (DateTime)parms[1]);
                  stmt.SetParameter(3, (int)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  break;
               case 11 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (long)parms[2]);
                  stmt.SetParameterDatetime(4, (DateTime)parms[3]);
                  break;
               case 12 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (int)parms[1]);
                  break;
               case 13 :
                  stmt.SetParameter(1, (long)parms[0]);
                  stmt.SetParameterDatetime(2, (DateTime)parms[1]);
                  stmt.SetParameter(3, (int)parms[2]);
                  stmt.SetParameter(4, (string)parms[3]);
                  break;
               case 14 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (long)parms[2]);
                  stmt.SetParameterDatetime(4, (DateTime)parms[3]);
                  break;
         }
      }

      /// <summary>
      /// Names the data store these cursor definitions belong to.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
