/*
 * Writes a given time into the LastCleanTime of the recordset cache reached through a
 * Sdtgxpl_StaticRecordsetCache's Instance property, either directly or on a pool thread. execute
 * stores the argument, calls initialize to create the wrapper, then executePrivate performs the
 * single assignment and cleanup.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Application;
namespace GXplorer.Services
{
   public class gxpl_staticrecordsetcachesetlastcleantime : GXProcedure
   {
      public gxpl_staticrecordsetcachesetlastcleantime( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX") ;
      }

      public gxpl_staticrecordsetcachesetlastcleantime( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Nothing is returned; the only effect is the assignment made in executePrivate.
      /// </summary>
      public void execute( DateTime aP0_LastCleanTime )
      {
         this.AV9LastCleanTime = aP0_LastCleanTime;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Returns as soon as the work is queued, so the caller cannot assume the time is set when
      /// this call ends.
      /// </summary>
      public void executeSubmit( DateTime aP0_LastCleanTime )
      {
         gxpl_staticrecordsetcachesetlastcleantime objgxpl_staticrecordsetcachesetlastcleantime;
         objgxpl_staticrecordsetcachesetlastcleantime = new gxpl_staticrecordsetcachesetlastcleantime();
         objgxpl_staticrecordsetcachesetlastcleantime.AV9LastCleanTime = aP0_LastCleanTime;
         objgxpl_staticrecordsetcachesetlastcleantime.context.SetSubmitInitialConfig(context);
         objgxpl_staticrecordsetcachesetlastcleantime.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_staticrecordsetcachesetlastcleantime);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_staticrecordsetcachesetlastcleantime)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
            // Logged and not rethrown: on a pool thread a rethrow would end the process instead of
            // reaching the caller.
         }
      }

      void executePrivate( )
      {
         // The wrapper is created fresh in initialize, so the value outlasts this call only
         // insofar as Instance returns an object held outside that wrapper.
         AV8StaticRecordsetCache.gxTpr_Instance.gxTpr_Recordsetcache.gxTpr_Lastcleantime = AV9LastCleanTime;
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
         // Must run before executePrivate, which reaches the cache only through this object.
         AV8StaticRecordsetCache = new Sdtgxpl_StaticRecordsetCache(context);
         context.Gx_err = 0;
      }

      private DateTime AV9LastCleanTime ;
      private Sdtgxpl_StaticRecordsetCache AV8StaticRecordsetCache ;
   }

}
