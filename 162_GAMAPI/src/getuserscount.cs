/*
 * Counts the users that are not flagged as deleted and whose namespace equals the current
 * repository's namespace. executePrivate gets the cached repository through
 * gamgetrepositoryconnection and stops if that lookup reports an error. Otherwise it runs the
 * COUNT cursor P004R2 with the repository namespace as its only parameter. The count is added to
 * AV11UserCount, which the entry points reset to zero first, and it is returned together with the
 * error object. getuserscount__default defines the SQL and binds and reads the cursor's single
 * column.
 */
using System;
using System.Data;
using NetSdt = System.Data;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
   public class getuserscount : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it creates its own context, and IsMain makes cleanup close that
      /// context's connections.
      /// </summary>
      public getuserscount( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore( "Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Constructor for nested calls: it reuses the caller's context and leaves its connections
      /// open.
      /// </summary>
      public getuserscount( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore( "Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// The count stays 0 when the repository lookup fails, because the cursor only runs after a
      /// successful lookup.
      /// </summary>
      public void execute( out int aP0_UserCount ,
                           out SdtErrorSDT aP1_Error )
      {
         this.AV11UserCount = 0 ;
         this.AV10Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP0_UserCount=this.AV11UserCount;
         aP1_Error=this.AV10Error;
      }

      public SdtErrorSDT executeUdp( out int aP0_UserCount )
      {
         this.AV11UserCount = 0 ;
         this.AV10Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP0_UserCount=this.AV11UserCount;
         aP1_Error=this.AV10Error;
         return AV10Error ;
      }

      /// <summary>
      /// Queues a separately initialized instance on the thread pool, with a context configured
      /// from the caller's.
      /// </summary>
      public void executeSubmit( out int aP0_UserCount ,
                                 out SdtErrorSDT aP1_Error )
      {
         getuserscount objgetuserscount;
         objgetuserscount = new getuserscount();
         objgetuserscount.AV11UserCount = 0 ;
         objgetuserscount.AV10Error = new SdtErrorSDT(context) ;
         objgetuserscount.context.SetSubmitInitialConfig(context);
         objgetuserscount.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgetuserscount);
         aP0_UserCount=this.AV11UserCount;
         aP1_Error=this.AV10Error;
      }

      /// <summary>
      /// Worker callback: it logs any exception from the queued run to the event log instead of
      /// letting it escape the pool thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((getuserscount)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // A nonzero error code skips the count query entirely.
         new gamgetrepositoryconnection(context ).execute( out  AV9CacheRepository, out  AV8CacheConnectionCli, out  AV10Error) ;
         if ( 0 != AV10Error.gxTpr_Code )
         {
            cleanup();
            return  ;
         }
         /* Using cursor P004R2 */
         pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Namespace});
         // COUNT(*) always returns exactly one row, so the buffer is read directly without a loop.
         // When no user matches it holds 0.
         cV11UserCount = P004R2_AV11UserCount[0] ;
         pr_default.close(0);
         // Adds the fetched count to the accumulator that was zeroed at entry; for example, 0 + 17
         // gives 17.
         AV11UserCount = (int)(AV11UserCount+cV11UserCount);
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
         AV9CacheRepository = new SdtCacheRepository(context);
         AV8CacheConnectionCli = new SdtCacheConnectionCli(context);
         scmdbuf = "";
         // One-element buffer that getResults fills with the count.
         P004R2_AV11UserCount = new int[1] ;
         pr_default = new DataStoreProvider(context, new getuserscount__default(),
            new Object[][] {
                new Object[] {
               P004R2_AV11UserCount
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int cV11UserCount ;
      private int AV11UserCount ;
      private String scmdbuf ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P004R2_AV11UserCount ;
      private int aP0_UserCount ;
      private SdtErrorSDT aP1_Error ;
      private SdtCacheConnectionCli AV8CacheConnectionCli ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtErrorSDT AV10Error ;
   }

   public class getuserscount__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {new ForEachCursor(def[0])
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP004R2;
            // The namespace is bound as a fixed Char parameter of length 100.
            prmP004R2 = new Object[] {
            new Object[] {"@AV9CacheRepository__Namespace",SqlDbType.Char,100,0}
            };
            // UserIsDlt = 0 leaves out users flagged as deleted, and NOLOCK lets the count include
            // uncommitted rows.
            def= new CursorDef[] {
                new CursorDef("P004R2", "SELECT COUNT(*) FROM [User] WITH (NOLOCK) WHERE ([UserNameSpace] = @AV9CacheRepository__Namespace) AND ([UserIsDlt] = 0) ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004R2,1, GxCacheFrequency.OFF ,true,false )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1) ;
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
                  // The only parameter is the repository namespace that executePrivate passes to
                  // pr_default.execute.
                  stmt.SetParameter(1, (string)parms[0]);
                  return;
         }
      }

   }

}
