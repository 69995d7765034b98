/*
 * Returns the key collection of the shared recordset cache, reached through the Instance of a
 * fresh accessor made in initialize.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The keys of the recordsets in the shared cache, in their order.
   /// </summary>
   public class gxpl_staticrecordsetcachekeys : GXProcedure
   {
      public gxpl_staticrecordsetcachekeys( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_staticrecordsetcachekeys( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out IGxCollection aP0_Keys )
      {
         // Stays null until executePrivate fills it from the cache.
         this.AVKeys = null;
         initialize();
         executePrivate();
         aP0_Keys = this.AVKeys;
      }

      void executePrivate( )
      {
         // Hands back the collection the cache exposes as Keys, in the order the cache keeps.
         AVKeys = AVStaticRecordsetCache.gxTpr_Instance.gxTpr_Recordsetcache.gxTpr_Keys;
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AVStaticRecordsetCache = new Sdtgxpl_StaticRecordsetCache(context);
         context.Gx_err = 0;
      }

      IGxCollection AVKeys ;
      Sdtgxpl_StaticRecordsetCache AVStaticRecordsetCache ;
   }

}
