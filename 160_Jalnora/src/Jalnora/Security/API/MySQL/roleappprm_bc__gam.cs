/*
 * Supplies a data-store helper for the "GAM" store that defines no cursors; getCursors runs the
 * one-time static definition setup and returns an empty cursor array, and the result and parameter
 * callbacks do nothing.
 */
using System;
using GeneXus.Application;
using GeneXus.Base;
using GeneXus.Cache;
using GeneXus.Configuration;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Messages;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace Jalnora.Security.API.MySQL
{
   public class roleappprm_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] {
          };
      }

      private static CursorDef[] def;
      /// <summary>
      /// Fills the shared static def only while it is null, so every later call reuses the same
      /// empty array.
      /// </summary>
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[0] {
            };
         }
      }

      /// <summary>
      /// Leaves buf untouched for any cursor index.
      /// </summary>
      public  void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
      {
      }

      public  void setParameters( int cursor ,
                                  IFieldSetter stmt ,
                                  Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         // Fixed store name reported for this helper.
         return "GAM";
      }

      public roleappprm_bc__gam( )
      {
      }

   }

}
