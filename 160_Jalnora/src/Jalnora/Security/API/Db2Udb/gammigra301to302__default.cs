/*
 * Holds the DB2 statements for the GAM data store: the SQL text, parameter layouts and
 * result-column reads for seven cursors over gam.Repository, gam.RepositoryConnection and
 * gam.SysPar. getCursors builds cursor objects from the shared static definitions, and the
 * procedure using them refers to each cursor by index. setParameters binds its arguments and
 * getResults copies one fetched row into single-element arrays inside buf. An index has to mean
 * the same statement in all three methods: 3, 5 and 6 are write statements that return no rows,
 * and 0 and 4 take no parameters.
 */
using System;
using IBM.Data.DB2;
                    using GeneXus.Data;
                    using GeneXus.Data.ADO;
                    using GeneXus.Data.NTier;
                    using GeneXus.Data.NTier.ADO;
                    using System.Data.Common;
                    using GeneXus.Application;
                    using GeneXus.Utils;
                    using GeneXus.Httpservice;
                    using GeneXus.Configuration;
namespace Jalnora.Security.API.Db2Udb
{
    public class gammigra301to302__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
    {
       /// <summary>
       /// Built on the first getCursors call and shared by every instance afterwards.
       /// </summary>
       private static CursorDef[] def;
       public  ICursor[] getCursors( )
       {
          cursorDefinitions();
          // The position in this array is the cursor number that setParameters and getResults
          // switch on: ForEachCursor for the SELECTs and UpdateCursor for the UPDATE and INSERT
          // statements.
          Cursor[] cursors = new Cursor[7];
          cursors[0] = new ForEachCursor(def[0]);
          cursors[1] = new ForEachCursor(def[1]);
          cursors[2] = new ForEachCursor(def[2]);
          cursors[3] = new UpdateCursor(def[3]);
          cursors[4] = new ForEachCursor(def[4]);
          cursors[5] = new UpdateCursor(def[5]);
          cursors[6] = new UpdateCursor(def[6]);
          return cursors ;
       }

       private void cursorDefinitions( )
       {
          if ( def == null )
          {
             Object[] prmP00962;
             prmP00962 = new Object[] {
             };
             Object[] prmP00963;
             // Each entry gives the parameter name, DB2 type, size and scale, in the order of the
             // "?" placeholders in the matching SQL.
             prmP00963 = new Object[] {
             new object[] {"RepId", DB2Type.Integer, 9,0} ,
             new object[] {"RepConName", DB2Type.Char, 120,0}
             };
             Object[] prmP00964;
             // RepId is listed twice because the P00964 query tests RepId in two conditions.
             prmP00964 = new Object[] {
             new object[] {"RepId", DB2Type.Integer, 9,0} ,
             new object[] {"RepId", DB2Type.Integer, 9,0}
             };
             Object[] prmP00965;
             prmP00965 = new Object[] {
             new object[] {"RepConPwd", DB2Type.Char, 254,0} ,
             new object[] {"RepId", DB2Type.Integer, 9,0} ,
             new object[] {"RepConName", DB2Type.Char, 120,0}
             };
             Object[] prmP00966;
             prmP00966 = new Object[] {
             };
             Object[] prmP00967;
             prmP00967 = new Object[] {
             new object[] {"SysParVal", DB2Type.Char, 254,0} ,
             new object[] {"SysParId", DB2Type.Char, 30,0}
             };
             Object[] prmP00968;
             prmP00968 = new Object[] {
             new object[] {"SysParId", DB2Type.Char, 30,0} ,
             new object[] {"SysParVal", DB2Type.Char, 254,0}
             };
             // P00963 and P00966 lock their rows with FOR UPDATE OF so that P00965 and P00967 can
             // then rewrite RepConPwd and SysParVal; P00962 is a read-only scan ordered by RepId.
             def = new CursorDef[] {
                 new CursorDef("P00962", "SELECT RepId, RepCanRegUser, RepVer, RepUpg FROM gam.Repository ORDER BY RepId  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this,prmP00962 , 100,2, true,false )
                ,new CursorDef("P00963", "SELECT RepId, RepConUser, RepConPwd, RepConName FROM gam.RepositoryConnection WHERE RepId = ? AND RepConName = ?  FOR UPDATE OF RepConPwd", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this,prmP00963 , 1,0, true,false )
                ,new CursorDef("P00964", "SELECT RepConName, RepId FROM gam.RepositoryConnection WHERE (RepId = ?) AND (RepId = ?) ORDER BY RepId ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this,prmP00964 , 1,0, true,false )
                ,new CursorDef("P00965", "UPDATE gam.RepositoryConnection SET RepConPwd=?  WHERE RepId = ? AND RepConName = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00965)
                ,new CursorDef("P00966", "SELECT SysParId, SysParVal FROM gam.SysPar WHERE (SysParId = 'GAMVersion') AND (SysParId = 'GAMVersion')  FOR UPDATE OF SysParVal", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this,prmP00966 , 1,0, true,false )
                ,new CursorDef("P00967", "UPDATE gam.SysPar SET SysParVal=?  WHERE SysParId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00967)
                ,new CursorDef("P00968", "INSERT INTO gam.SysPar(SysParId, SysParVal) VALUES(?, ?)", GxErrorMask.GX_NOMASK,prmP00968)
             };
          }
       }

       public void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
       {
          switch ( cursor )
          {
                // Column numbers are 1-based; the string lengths match the column sizes, e.g.
                // RepVer and RepUpg are read as 60 characters.
                case 0 :
                   ((int[]) buf[0])[0] = rslt.getInt(1);
                   ((bool[]) buf[1])[0] = rslt.getBool(2);
                   ((string[]) buf[2])[0] = rslt.getString(3, 60);
                   ((string[]) buf[3])[0] = rslt.getString(4, 60);
                   break;
                case 1 :
                   ((int[]) buf[0])[0] = rslt.getInt(1);
                   ((string[]) buf[1])[0] = rslt.getString(2, 100);
                   ((string[]) buf[2])[0] = rslt.getString(3, 254);
                   ((string[]) buf[3])[0] = rslt.getString(4, 120);
                   break;
                case 2 :
                   ((string[]) buf[0])[0] = rslt.getString(1, 120);
                   ((int[]) buf[1])[0] = rslt.getInt(2);
                   break;
                case 4 :
                   ((string[]) buf[0])[0] = rslt.getString(1, 30);
                   ((string[]) buf[1])[0] = rslt.getString(2, 254);
                   // Cursors 3, 5 and 6 return no rows, and any other index falls through without
                   // touching buf.
                   break;
          }
       }

       public void setParameters( int cursor ,
                                  IFieldSetter stmt ,
                                  Object[] parms )
       {
          switch ( cursor )
          {
                // The casts must match the types the caller put in parms, otherwise an
                // InvalidCastException is thrown; cursors 0 and 4 have no placeholders, so they
                // have no case.
                case 1 :
                   stmt.SetParameter(1, (int)parms[0]);
                   stmt.SetParameter(2, (string)parms[1]);
                   return;
                case 2 :
                   stmt.SetParameter(1, (int)parms[0]);
                   stmt.SetParameter(2, (int)parms[1]);
                   return;
                case 3 :
                   stmt.SetParameter(1, (string)parms[0]);
                   stmt.SetParameter(2, (int)parms[1]);
                   stmt.SetParameter(3, (string)parms[2]);
                   return;
                // The UPDATE binds the value first and the id second, following SET before WHERE.
                case 5 :
                   stmt.SetParameter(1, (string)parms[0]);
                   stmt.SetParameter(2, (string)parms[1]);
                   return;
                // The INSERT binds the id first and the value second, following its column list,
                // which is the reverse of cursor 5.
                case 6 :
                   stmt.SetParameter(1, (string)parms[0]);
                   stmt.SetParameter(2, (string)parms[1]);
                   return;
          }
       }

       public string getDataStoreName( )
       {
          // Ties these cursors to the data store named "GAM".
          return "GAM";
       }

    }

}
