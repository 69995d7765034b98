/*
 * Removes the entry at a given index from the static recordset cache by taking it out of both the
 * Keys and the Recordsets collections. The cache is reached through the Instance property of a
 * Sdtgxpl_StaticRecordsetCache created in initialize. Nothing is returned. executeSubmit runs the
 * removal on a thread-pool worker with the caller's culture and logs any failure to the event log.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GXplorer.Services
{
   public class gxpl_staticrecordsetcacheremove : GXProcedure
   {
      public gxpl_staticrecordsetcacheremove( )
      {
         // Building its own context makes the procedure main, so cleanup closes that context's
         // connections. A caller-supplied context is left open.
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores(context);
         IsMain = true ;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_staticrecordsetcacheremove( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( int aP0_Index )
      {
         this.AV8Index = aP0_Index;
         initialize();
         executePrivate();
      }

      public void executeSubmit( int aP0_Index )
      {
         gxpl_staticrecordsetcacheremove objgxpl_staticrecordsetcacheremove;
         objgxpl_staticrecordsetcacheremove = new gxpl_staticrecordsetcacheremove();
         objgxpl_staticrecordsetcacheremove.AV8Index = aP0_Index;
         objgxpl_staticrecordsetcacheremove.context.SetSubmitInitialConfig(context);
         objgxpl_staticrecordsetcacheremove.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_staticrecordsetcacheremove);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_staticrecordsetcacheremove)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // The same index is removed from Keys and then from Recordsets, so a key and the
         // recordset that shared its position are both taken out in a single call.
         AV9StaticRecordsetCache.gxTpr_Instance.gxTpr_Recordsetcache.gxTpr_Keys.RemoveItem(AV8Index);
         AV9StaticRecordsetCache.gxTpr_Instance.gxTpr_Recordsetcache.gxTpr_Recordsets.RemoveItem(AV8Index);
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // A new cache object is created for every run, before the removal reaches the cache
         // through its Instance property.
         AV9StaticRecordsetCache = new Sdtgxpl_StaticRecordsetCache(context);
         context.Gx_err = 0;
      }

      private int AV8Index ;
      private Sdtgxpl_StaticRecordsetCache AV9StaticRecordsetCache ;
   }

}
