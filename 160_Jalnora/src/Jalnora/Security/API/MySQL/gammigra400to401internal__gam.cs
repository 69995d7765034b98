/*
 * Supplies a MySQL data-store helper, named "GAM", that defines no cursors. getCursors first fills
 * the shared definition array and then returns an empty cursor array, so the result and parameter
 * callbacks have no cursor to serve.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Script.Serialization;
using System.Web.Security;
using System.Data.Common;
using MySql.Data.MySqlClient;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// gammigra400to401internal_MySql.__gam
   /// </summary>
   public class gammigra400to401internal__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Static, so it is shared by every instance; it stays null until the first getCursors call.
      /// </summary>
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[]{
          };
      }

      private void cursorDefinitions( )
      {
         // Builds the definitions once; later calls keep the same empty array.
         if ( def == null )
         {
            def = new CursorDef[]{
             };
         }
      }

      /// <summary>
      /// Reads nothing into buf, because no cursor exists for the index to select.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
