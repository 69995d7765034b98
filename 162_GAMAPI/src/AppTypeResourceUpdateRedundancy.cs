/*
 * Renames the permissions under one application-type resource so that each name becomes the
 * trimmed resource name, a dot and the trimmed action name. The first cursor reads the resource
 * row. The second walks the matching action and permission rows, and the third statement runs once
 * per row with the new name. The "AppTypePermission" smart cache is flagged after each write.
 * execute runs inline, while executeSubmit copies the keys into a new instance and runs it on the
 * thread pool.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
	public class apptyperesourceupdateredundancy : GXProcedure
   {
      /// <summary>
      /// Builds and loads a context of its own; IsMain set to true makes cleanup close that
      /// context's connections.
      /// </summary>
      public apptyperesourceupdateredundancy( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
      }

      /// <summary>
      /// Shares the caller's context, so IsMain stays false and cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public apptyperesourceupdateredundancy( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      private void executePrivate( )
      {
         // Status 101 marks the end of rows, so the outer body runs only when a resource matches
         // the repository, application type and resource id.
         pr_default.execute(0, new Object[] {A1RepId, A328AppTypeId, A319AppTypeResId});
         while ( (pr_default.getStatus(0) != 101) )
         {
            // This name is the prefix for every permission name rebuilt in the inner loop.
            A321AppTypeResName = APPTYPERES2_A321AppTypeResName[0];
            /* Using cursor APPTYPERES3 */
            pr_default.execute(1, new Object[] {A1RepId, A328AppTypeId, A319AppTypeResId});
            while ( (pr_default.getStatus(1) != 101) )
            {
               A322AppTypeActId = APPTYPERES3_A322AppTypeActId[0];
               A335AppTypeActName = APPTYPERES3_A335AppTypeActName[0];
               A355AppTypePrmName = APPTYPERES3_A355AppTypePrmName[0];
               A169AppTypePrmId = APPTYPERES3_A169AppTypePrmId[0];
               A335AppTypeActName = APPTYPERES3_A335AppTypeActName[0];
               // Example: resource name "Customer " and action name " Insert" become
               // "Customer.Insert"; trimming keeps padding in stored names out of the result.
               A355AppTypePrmName = StringUtil.Trim( A321AppTypeResName) + "." + StringUtil.Trim( A335AppTypeActName);
               /* Using cursor P00402 */
               pr_default.execute(2, new Object[] {A355AppTypePrmName, A1RepId, A328AppTypeId, A169AppTypePrmId});
               // The statement just run writes the new name keyed by repository, application type
               // and permission id and returns no columns, so its cursor is closed at once.
               pr_default.close(2);
               // Marks the permission table as changed in the smart cache after each rewrite.
               dsDefault.SmartCacheProvider.SetUpdated("AppTypePermission") ;
               pr_default.readNext(1);
            }
            // Only the first resource row is handled, because the outer loop breaks right after
            // the inner cursor is closed.
            pr_default.close(1);
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         cleanup();
      }

      public void execute( ref int aP0_RepId ,
                           ref long aP1_AppTypeId ,
                           ref long aP2_AppTypeResId )
      {
         // executePrivate never assigns these three keys, so callers get back the values they
         // passed.
         this.A1RepId = aP0_RepId;
         this.A328AppTypeId = aP1_AppTypeId;
         this.A319AppTypeResId = aP2_AppTypeResId;
         initialize();
         executePrivate();
         aP0_RepId=this.A1RepId;
         aP1_AppTypeId=this.A328AppTypeId;
         aP2_AppTypeResId=this.A319AppTypeResId;
      }

      public long executeUdp( ref int aP0_RepId ,
                              ref long aP1_AppTypeId )
      {
         this.A1RepId = aP0_RepId;
         this.A328AppTypeId = aP1_AppTypeId;
         this.A319AppTypeResId = aP2_AppTypeResId;
         initialize();
         executePrivate();
         aP0_RepId=this.A1RepId;
         aP1_AppTypeId=this.A328AppTypeId;
         aP2_AppTypeResId=this.A319AppTypeResId;
         // The resource id is handed back as the return value instead of through a third ref
         // parameter.
         return A319AppTypeResId ;
      }

      public void executeSubmit( ref int aP0_RepId ,
                                 ref long aP1_AppTypeId ,
                                 ref long aP2_AppTypeResId )
      {
         apptyperesourceupdateredundancy objapptyperesourceupdateredundancy;
         objapptyperesourceupdateredundancy = new apptyperesourceupdateredundancy();
         objapptyperesourceupdateredundancy.A1RepId = aP0_RepId;
         objapptyperesourceupdateredundancy.A328AppTypeId = aP1_AppTypeId;
         objapptyperesourceupdateredundancy.A319AppTypeResId = aP2_AppTypeResId;
         // The new instance owns a fresh context; the caller's submit settings are copied into it
         // before initialize builds the provider on it.
         objapptyperesourceupdateredundancy.context.SetSubmitInitialConfig(context);
         objapptyperesourceupdateredundancy.initialize();
         // The new instance is the state object, so its executePrivate runs on a pool thread, with
         // the caller's culture carried over by PropagateCulture.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objapptyperesourceupdateredundancy);
         aP0_RepId=this.A1RepId;
         aP1_AppTypeId=this.A328AppTypeId;
         aP2_AppTypeResId=this.A319AppTypeResId;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((apptyperesourceupdateredundancy)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // A pool-thread exception has no caller to return to, so it is written to the event
            // log.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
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
         scmdbuf = "";
         // Each buffer is a one-element array that the provider overwrites with the current row,
         // which is why the loops read index 0.
         APPTYPERES2_A1RepId = new int[1] ;
         APPTYPERES2_A328AppTypeId = new long[1] ;
         APPTYPERES2_A319AppTypeResId = new long[1] ;
         APPTYPERES2_A321AppTypeResName = new string[] {""} ;
         A321AppTypeResName = "";
         APPTYPERES3_A322AppTypeActId = new long[1] ;
         APPTYPERES3_A1RepId = new int[1] ;
         APPTYPERES3_A328AppTypeId = new long[1] ;
         APPTYPERES3_A319AppTypeResId = new long[1] ;
         APPTYPERES3_A335AppTypeActName = new string[] {""} ;
         APPTYPERES3_A355AppTypePrmName = new string[] {""} ;
         APPTYPERES3_A169AppTypePrmId = new long[1] ;
         A335AppTypeActName = "";
         A355AppTypePrmName = "";
         // Buffer groups follow the cursor numbers used in executePrivate: resource row, then
         // action and permission rows, then an empty group for the third statement, which returns
         // no columns.
         pr_default = new DataStoreProvider(context, new apptyperesourceupdateredundancy__default(),
            new Object[][] {
                new Object[] {
               APPTYPERES2_A1RepId, APPTYPERES2_A328AppTypeId, APPTYPERES2_A319AppTypeResId, APPTYPERES2_A321AppTypeResName
               }
               , new Object[] {
               APPTYPERES3_A322AppTypeActId, APPTYPERES3_A1RepId, APPTYPERES3_A328AppTypeId, APPTYPERES3_A319AppTypeResId, APPTYPERES3_A335AppTypeActName, APPTYPERES3_A355AppTypePrmName, APPTYPERES3_A169AppTypePrmId
               }
               , new Object[] {
               }
            }
         );
         // Clears the context's error code before executePrivate runs.
         context.Gx_err = 0;
      }

      private int A1RepId ;
      private long A328AppTypeId ;
      private long A319AppTypeResId ;
      private long A322AppTypeActId ;
      private long A169AppTypePrmId ;
      private string scmdbuf ;
      private string A321AppTypeResName ;
      private string A335AppTypeActName ;
      private string A355AppTypePrmName ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private int aP0_RepId ;
      private long aP1_AppTypeId ;
      private long aP2_AppTypeResId ;
      private IDataStoreProvider pr_default ;
      private int[] APPTYPERES2_A1RepId ;
      private long[] APPTYPERES2_A328AppTypeId ;
      private long[] APPTYPERES2_A319AppTypeResId ;
      private string[] APPTYPERES2_A321AppTypeResName ;
      private long[] APPTYPERES3_A322AppTypeActId ;
      private int[] APPTYPERES3_A1RepId ;
      private long[] APPTYPERES3_A328AppTypeId ;
      private long[] APPTYPERES3_A319AppTypeResId ;
      private string[] APPTYPERES3_A335AppTypeActName ;
      private string[] APPTYPERES3_A355AppTypePrmName ;
      private long[] APPTYPERES3_A169AppTypePrmId ;
   }

}
