/*
 * Prunes a static recordset cache, removing entries whose last access is older than a given number
 * of minutes. Pruning only runs when the cache has no recorded clean time or the last clean is
 * itself older than that window, which limits how often the full scan happens. executePrivate
 * reads the current time and the last clean time through helper procedures. It then fetches the
 * key list, walks the entries by index from last to first and removes the stale ones. Finally it
 * stores the current time as the new clean time. executeSubmit runs the same work on a pool thread
 * using a fresh instance.
 */
namespace GXplorer.Services {
   using GeneXus.Application;
   using GeneXus.Cache;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Http.Client;
   using GeneXus.Encryption;
   using GeneXus.Http;
   using GeneXus.Mail;
   using GeneXus.Metadata;
   using GeneXus.Notifications;
   using GeneXus.Printer;
   using GeneXus.Printer.Metadata;
   using GeneXus.Procedure;
   using GeneXus.Resources;
   using GeneXus.Search;
   using GeneXus.Store;
   using GeneXus.Utils;
   using GeneXus.Web;
   using GeneXus.Web.Security;
   using GeneXus.Workunit;
   using GeneXus.Workunit.Synchronization;
   using GeneXus.WebRemote;
   using GeneXus.XML;
   using GeneXus.XML.Schema;
   using System;
   using System.Net.Mail;
   using System.Xml.Serialization;
   public class gxpl_deleteunusedrecordsetsfromcache : GXProcedure {
      public gxpl_deleteunusedrecordsetsfromcache( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_deleteunusedrecordsetsfromcache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public new void release( )
      {
      }

      public void execute( int aP0_MinutesToKeep )
      {
         this.AV13MinutesToKeep = aP0_MinutesToKeep;
         initialize();
         executePrivate();
      }

      public void executeSubmit( int aP0_MinutesToKeep )
      {
         gxpl_deleteunusedrecordsetsfromcache objgxpl_deleteunusedrecordsetsfromcache;
         objgxpl_deleteunusedrecordsetsfromcache = new gxpl_deleteunusedrecordsetsfromcache();
         objgxpl_deleteunusedrecordsetsfromcache.AV13MinutesToKeep = aP0_MinutesToKeep;
         objgxpl_deleteunusedrecordsetsfromcache.context.SetSubmitInitialConfig(context);
         objgxpl_deleteunusedrecordsetsfromcache.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_deleteunusedrecordsetsfromcache);
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_deleteunusedrecordsetsfromcache)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         AV14Now = DateTimeUtil.Now( context);
         // The GXt_ temporaries carry each helper's out value back into the AV fields.
         GXt_dtime1 = AV16LastCleanTime;
         new GXplorer.Services.gxpl_staticrecordsetcachegetlastcleantime(context ).execute( out  GXt_dtime1) ;
         AV16LastCleanTime = GXt_dtime1;
         // The window is measured in seconds, as 60 * MinutesToKeep. With 10 minutes, a last clean
         // 601 seconds ago triggers a pass and one 600 seconds ago does not. MinValue means no
         // clean time has been recorded yet, which forces a pass.
         if ( ( DateTime.MinValue == AV16LastCleanTime ) || ( DateTimeUtil.TDiff( AV14Now, AV16LastCleanTime) > 60 * AV13MinutesToKeep ) )
         {
            GXt_objcol_char2 = AV10Keys;
            new GXplorer.Services.gxpl_staticrecordsetcachekeys(context ).execute( out  GXt_objcol_char2) ;
            AV10Keys = GXt_objcol_char2;
            // Indexes are 1-based here: the loop starts at Count and stops after index 1.
            AV8Index = (int)(AV10Keys.Count);
            // The loop walks backwards so that a removal only affects positions that have already
            // been checked. This way, no remaining entry is skipped.
            while ( AV8Index >= 1 )
            {
               GXt_Sdtgxpl_Recordset3 = AV15Recordset;
               // Fetches the cached recordset at the current index; its last-access time decides
               // removal.
               new GXplorer.Services.gxpl_staticrecordsetcacheitem(context ).execute( AV8Index, out  GXt_Sdtgxpl_Recordset3) ;
               AV15Recordset = GXt_Sdtgxpl_Recordset3;
               AV12LastAccessed = AV15Recordset.gxTpr_Lastaccessed;
               // Uses the same seconds rule as the gate above. With MinutesToKeep 0, any entry
               // with a positive age is removed.
               if ( DateTimeUtil.TDiff( AV14Now, AV12LastAccessed) > 60 * AV13MinutesToKeep )
               {
                  new GXplorer.Services.gxpl_staticrecordsetcacheremove(context ).execute(  AV8Index) ;
               }
               AV8Index = (int)(AV8Index-1);
            }
            // Recorded only after the whole scan, so a run that throws before this point leaves
            // the old time and the next call scans again.
            new GXplorer.Services.gxpl_staticrecordsetcachesetlastcleantime(context ).execute(  AV14Now) ;
         }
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
         // Resets dates to MinValue and creates empty collections and recordset objects, so
         // nothing carries over from an earlier run.
         AV14Now = (DateTime)(DateTime.MinValue);
         AV16LastCleanTime = (DateTime)(DateTime.MinValue);
         GXt_dtime1 = (DateTime)(DateTime.MinValue);
         AV10Keys = new GxSimpleCollection();
         GXt_objcol_char2 = new GxSimpleCollection();
         AV15Recordset = new Sdtgxpl_Recordset(context);
         GXt_Sdtgxpl_Recordset3 = new Sdtgxpl_Recordset(context);
         AV12LastAccessed = (DateTime)(DateTime.MinValue);
         context.Gx_err = 0;
      }

      private DateTime AV14Now ;
      private DateTime AV16LastCleanTime ;
      private DateTime GXt_dtime1 ;
      private int AV13MinutesToKeep ;
      private int AV8Index ;
      private DateTime AV12LastAccessed ;
      [ObjectCollection(ItemType=typeof( string ))]
      private IGxCollection AV10Keys ;
      [ObjectCollection(ItemType=typeof( string ))]
      private IGxCollection GXt_objcol_char2 ;
      private Sdtgxpl_Recordset AV15Recordset ;
      private Sdtgxpl_Recordset GXt_Sdtgxpl_Recordset3 ;
   }

}
