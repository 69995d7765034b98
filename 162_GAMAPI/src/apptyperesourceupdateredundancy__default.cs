/*
 * Defines three SQL Server statements on the GAM application-type tables, builds them once into a
 * static table and hands them out as cursors. Cursor 0 reads one AppTypeResource row by
 * repository, application type and resource id. Cursor 1 reads the AppTypePermission rows of that
 * same resource with an update lock, joined to AppTypeAction for the action name. Cursor 2
 * rewrites the AppTypePrmName of one permission. A data store provider calls getCursors, then
 * calls setParameters before each execution and getResults for each fetched row, passing the
 * cursor's index in that array.
 */
using GeneXus;
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.WebControls.GridCell;
using GeneXus.Webservice;
using GeneXus.XML;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Http.MessagesAdapter.Request;
using GeneXus.Http.MessagesAdapter.Response;
using System.Xml.Serialization;
using GeneXus.Security;
namespace GAM.API {
   public class apptyperesourceupdateredundancy__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Each cursor's position in this array is the index that setParameters and getResults switch
      /// on, so reordering it would bind and read the wrong columns.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
       };
    }

    /// <summary>
    /// Static, so the definitions are built on the first call and shared by every instance after
    /// that.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP00482;
          prmP00482 = new Object[] {
          new ParDef("@RepId",SqlDbType.Int,9,0) ,
          new ParDef("@AppTypeId",SqlDbType.Decimal,12,0) ,
          new ParDef("@AppTypeResId",SqlDbType.Decimal,12,0)
          };
          Object[] prmP00483;
          prmP00483 = new Object[] {
          new ParDef("@RepId",SqlDbType.Int,9,0) ,
          new ParDef("@AppTypeId",SqlDbType.Decimal,12,0) ,
          new ParDef("@AppTypeResId",SqlDbType.Decimal,12,0)
          };
          Object[] prmP00484;
          // Parameter order follows the UPDATE text: the new name first, then the three key
          // columns of the WHERE clause.
          prmP00484 = new Object[] {
          new ParDef("@AppTypePrmName",SqlDbType.NChar,254,0) ,
          new ParDef("@RepId",SqlDbType.Int,9,0) ,
          new ParDef("@AppTypeId",SqlDbType.Decimal,12,0) ,
          new ParDef("@AppTypePrmId",SqlDbType.Decimal,12,0)
          };
          // Both selects use the key RepId, AppTypeId, AppTypeResId, and the Decimal(12,0) ids are
          // carried as long in C#.
          def= new CursorDef[] {
              new CursorDef("APPTYPERES2", "SELECT [RepId], [AppTypeId], [AppTypeResId], [AppTypeResName] FROM [AppTypeResource] WHERE [RepId] = @RepId and [AppTypeId] = @AppTypeId and [AppTypeResId] = @AppTypeResId ORDER BY [RepId], [AppTypeId], [AppTypeResId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00482,1, 0,true,true )
             ,new CursorDef("APPTYPERES3", "SELECT T1.[AppTypeActId], T1.[RepId], T1.[AppTypeId], T1.[AppTypeResId], T2.[AppTypeActName], T1.[AppTypePrmName], T1.[AppTypePrmId] FROM ([AppTypePermission] T1 WITH (UPDLOCK) INNER JOIN [AppTypeAction] T2 ON T2.[RepId] = T1.[RepId] AND T2.[AppTypeId] = T1.[AppTypeId] AND T2.[AppTypeActId] = T1.[AppTypeActId]) WHERE T1.[RepId] = @RepId and T1.[AppTypeId] = @AppTypeId and T1.[AppTypeResId] = @AppTypeResId ORDER BY T1.[RepId], T1.[AppTypeId], T1.[AppTypeResId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00483,1, 0,true,false )
             ,new CursorDef("APPTYPERES4", "UPDATE [AppTypePermission] SET [AppTypePrmName]=@AppTypePrmName  WHERE [RepId] = @RepId AND [AppTypeId] = @AppTypeId AND [AppTypePrmId] = @AppTypePrmId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00484)
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       // Each buf slot is a one-element typed array, and the cast here must match the array type
       // the caller allocated. Cursor 2 is an UPDATE and returns no rows, so it has no case.
       switch ( cursor )
       {
             case 0 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((long[]) buf[1])[0] = rslt.getLong(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                ((string[]) buf[3])[0] = rslt.getString(4, 254);
                return;
             // Column order follows cursor 1's SELECT list: action id, repository, application
             // type, resource, action name, permission name, permission id.
             case 1 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((int[]) buf[1])[0] = rslt.getInt(2);
                ((long[]) buf[2])[0] = rslt.getLong(3);
                ((long[]) buf[3])[0] = rslt.getLong(4);
                ((string[]) buf[4])[0] = rslt.getString(5, 254);
                ((string[]) buf[5])[0] = rslt.getString(6, 254);
                ((long[]) buf[6])[0] = rslt.getLong(7);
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
                stmt.SetParameter(1, (int)parms[0]);
                stmt.SetParameter(2, (long)parms[1]);
                stmt.SetParameter(3, (long)parms[2]);
                return;
             case 1 :
                stmt.SetParameter(1, (int)parms[0]);
                stmt.SetParameter(2, (long)parms[1]);
                stmt.SetParameter(3, (long)parms[2]);
                return;
             case 2 :
                // For the update, parms[0] is the new permission name and the rest are the WHERE
                // keys; for example ("X", 1, 2, 3) renames permission 3 of type 2 in repository 1.
                stmt.SetParameter(1, (string)parms[0]);
                stmt.SetParameter(2, (int)parms[1]);
                stmt.SetParameter(3, (long)parms[2]);
                stmt.SetParameter(4, (long)parms[3]);
                return;
       }
    }

 }

}
