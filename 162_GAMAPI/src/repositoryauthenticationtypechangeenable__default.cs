/*
 * Holds the SQL and parameter binding for the enable-flag change. Cursor 0 selects RepAutType rows
 * under UPDLOCK by repository id and type name. Cursor 1 updates RepAutTypeIsEna on the same key.
 * getCursors returns them in the index order that pr_default.execute uses. setParameters binds
 * each call's value array by position, and getResults copies cursor 0's columns into the caller's
 * buffers.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Web.Services;
using System.Data;
namespace GAM.API {
public class repositoryauthenticationtypechangeenable__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
{
   /// <summary>
   /// Built once on the first getCursors call and shared by all instances.
   /// </summary>
   private static CursorDef[] def;
   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      return new Cursor[] {
       new ForEachCursor(def[0])
      ,new UpdateCursor(def[1])
      };
   }

   private void cursorDefinitions( )
   {
      if ( def == null )
      {
       // Each entry gives parameter name, SQL type, length and scale; the names must match the
       // placeholders in the SQL text.
       Object[] prmP00492;
       prmP00492 = new Object[] {
       new Object[] {"@AV9CacheRepository__Id",SqlDbType.Int,9,0} ,
       new Object[] {"@AV15RepAutTypeName",SqlDbType.Char,60,0}
       };
       Object[] prmP00493;
       prmP00493 = new Object[] {
       new Object[] {"@RepAutTypeIsEna",SqlDbType.Bit,4,0} ,
       new Object[] {"@RepId",SqlDbType.Int,9,0} ,
       new Object[] {"@RepAutTypeName",SqlDbType.NChar,60,0}
       };
       def= new CursorDef[] {
           new CursorDef("P00492", "SELECT [RepAutTypeName], [RepId], [RepAutTypeIsEna] FROM [RepAutType] WITH (UPDLOCK) WHERE [RepId] = @AV9CacheRepository__Id and [RepAutTypeName] = @AV15RepAutTypeName ORDER BY [RepId], [RepAutTypeName] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00492,1,0,true,true )
          ,new CursorDef("P00493", "UPDATE [RepAutType] SET [RepAutTypeIsEna]=@RepAutTypeIsEna  WHERE [RepId] = @RepId AND [RepAutTypeName] = @RepAutTypeName", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00493)
       };
    }
   }

   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            // Columns 1 to 3 follow the SELECT order and land in the buffers set up in initialize:
            // name (up to 60 characters), repository id, flag.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getString(1, 60);
               ((int[]) buf[1])[0] = rslt.getInt(2);
               ((bool[]) buf[2])[0] = rslt.getBool(3);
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
               // The order matches the array passed to execute(0): repository id first, then type
               // name.
               stmt.SetParameter(1, (int)parms[0]);
               stmt.SetParameter(2, (String)parms[1]);
               return;
            case 1 :
               // Flag, id, then name, matching the values passed to execute(1) and the placeholder
               // order in the UPDATE.
               stmt.SetParameter(1, (bool)parms[0]);
               stmt.SetParameter(2, (int)parms[1]);
               stmt.SetParameter(3, (String)parms[2]);
               return;
      }
   }

}
}
