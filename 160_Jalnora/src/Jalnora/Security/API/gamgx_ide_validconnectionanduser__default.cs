/*
 * Supplies the SQL and parameter binding for two read-only SQL Server queries on the GAM data
 * store. Cursor 0 finds a repository row by its GUID. Cursor 1 fetches one GAMLocal authentication
 * type for a repository id. getCursors builds the definitions once into a static array and wraps
 * each in a ForEachCursor. The data layer then calls setParameters to bind a cursor's single
 * parameter and getResults to copy each fetched row into the caller's buffers, both chosen by
 * cursor index.
 */
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System;
using System.Data;
namespace Jalnora.Security.API
{
   public class gamgx_ide_validconnectionanduser__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Shared by all instances; built on first use and reused afterwards.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0]) ,new ForEachCursor(def[1]) };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00BP2;
            prmP00BP2 = new Object[] {
            new Object[] {"@AV14GAMG_1Repository",SqlDbType.NChar,40,0}
            };
            Object[] prmP00BP3;
            prmP00BP3 = new Object[] {
            new Object[] {"@AV11CacheRepository__Id",SqlDbType.Int,9,0}
            };
            // WITH (NOLOCK) reads without taking shared locks, so uncommitted rows from other
            // transactions can be returned. TOP 1 limits cursor 1 to one row even if several
            // GAMLocal types match.
            def= new CursorDef[] {
                new CursorDef("P00BP2", "SELECT [RepGUID], [RepId] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepGUID] = @AV14GAMG_1Repository ORDER BY [RepGUID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BP2,1, 2 ,false,true )
               ,new CursorDef("P00BP3", "SELECT TOP 1 [AutTypeType], [RepId], [AutTypeName] FROM gam.[AuthenticationType] WITH (NOLOCK) WHERE ([RepId] = @AV11CacheRepository__Id) AND ([AutTypeType] = 'GAMLocal') ORDER BY [RepId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00BP3,1, 0 ,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Any cursor index other than 0 or 1 leaves the buffers untouched.
         switch ( cursor )
         {
               // Columns are read in SELECT order: the GUID as up to 40 characters, then RepId.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 40);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  return;
               // The type is read as up to 30 characters and the name as up to 60, filling buf[0]
               // to buf[2] in SELECT order.
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 30);
                  ((int[]) buf[1])[0] = rslt.getInt(2);
                  ((string[]) buf[2])[0] = rslt.getString(3, 60);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // Binds the repository GUID declared as NChar(40).
                  stmt.SetParameter(1, (string)parms[0]);
                  return;
               case 1 :
                  // Binds the repository id; the cast throws if parms[0] is not a boxed int.
                  stmt.SetParameter(1, (int)parms[0]);
                  return;
         }
      }

      public string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
