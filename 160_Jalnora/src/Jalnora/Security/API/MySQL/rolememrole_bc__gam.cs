/*
 * Describes a data store helper for the store named GAM that declares no cursors. getCursors fills
 * the static definition table on its first call and returns an empty cursor array. The
 * result-reading and parameter-binding callbacks do nothing.
 */
using System;using System.Data;using GeneXus.Data;using GeneXus.Data.NTier.ADO;using GeneXus;using GeneXus.Resources;using GeneXus.Application;using GeneXus.Utils;using GeneXus.Services;using GeneXus.Cache;using System.Threading;using GeneXus.Security;using GeneXus.Locations;using GeneXus.Procedure;using GeneXus.Search;
using GeneXus.XML;using GeneXus.Encryption;using GeneXus.Http.Client;using GeneXus.Objects;using System.Web;
using GeneXus.Http;using System.Xml;using System.Xml.Serialization;using System.IO;using GeneXus.Reorg;using GeneXus.Data.NTier;
namespace Jalnora.Security.API.MySQL {
   public class rolememrole_bc__gam : GeneXus.Data.NTier.DataStoreHelperBase , GeneXus.Data.NTier.IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new ICursor[] {
          };
      }

      /// <summary>
      /// This table is shared by all instances. It stays null until cursorDefinitions first runs,
      /// and then holds an empty array.
      /// </summary>
      private static GeneXus.Data.NTier.ADO.CursorDef[] def ;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
             };
         }
      }

      /// <summary>
      /// No cursors are defined, so no cursor index exists to read results for, and the body is
      /// left empty.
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

      public  String getDataStoreName( )
      {
         return "GAM";
      }
   }
}
