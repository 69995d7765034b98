/*
 * Reads the time of the last sweep of the shared recordset cache. A fresh accessor is made on
 * every run, but the value comes through its Instance, so all callers read the same cache.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// When the shared recordset cache was last swept of old recordsets.
   /// </summary>
   public class gxpl_staticrecordsetcachegetlastcleantime : GXProcedure
   {
      public gxpl_staticrecordsetcachegetlastcleantime( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_staticrecordsetcachegetlastcleantime( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out DateTime aP0_LastCleanTime )
      {
         // MinValue is only the starting value; executePrivate always overwrites it before it is
         // returned.
         this.AVLastCleanTime = DateTime.MinValue;
         initialize();
         executePrivate();
         aP0_LastCleanTime = this.AVLastCleanTime;
      }

      void executePrivate( )
      {
         // The time is read once, so a sweep after this call does not show in the returned value.
         AVLastCleanTime = AVStaticRecordsetCache.gxTpr_Instance.gxTpr_Recordsetcache.gxTpr_Lastcleantime;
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
         // Each run gets its own accessor here; the cache behind its Instance is the shared one.
         AVStaticRecordsetCache = new Sdtgxpl_StaticRecordsetCache(context);
         context.Gx_err = 0;
      }

      DateTime AVLastCleanTime ;
      Sdtgxpl_StaticRecordsetCache AVStaticRecordsetCache ;
   }

}
