/*
 * Ends every open session of one user and then revokes that user's grants. A single UPDATE applies
 * to that user's sessions whose status is neither 'F' nor 'R'. It stamps the current time as the
 * end date, sets the status to 'F' and blanks the refresh token. execute runs the work on the
 * caller's thread, while executeSubmit queues a configured copy on the thread pool. The SQL is
 * defined in the gamendsessionsbyuser__default helper, whose single update cursor the pr_default
 * provider runs at index 0.
 */
namespace GeneXus.Security.API {
   using System;
   using System.Threading;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   using GeneXus.Security;
   public class gamendsessionsbyuser : GXProcedure
   {
      private string AV9UserGUID ;
      private DateTime AV8Now ;
      private DateTime A94SesEndDate ;
      private bool n1030SesRefreshToken ;
      private IGxDataStore dsGAM;
      private IDataStoreProvider pr_default ;
      private IGxDataStore dsDefault;
      private SdtCacheRepository AV10CacheRepository ;

      /// <summary>
      /// Builds its own context and sets IsMain, so cleanup closes that context's connections when
      /// the run ends.
      /// </summary>
      public gamendsessionsbyuser( )
      {
         context = new GeneXus.Application.GxContext();
         DataStoreUtil.LoadDataStores(context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context. IsMain is false, so cleanup leaves the connections open for
      /// the caller.
      /// </summary>
      public gamendsessionsbyuser( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_UserGUID )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV9UserGUID = aP1_UserGUID;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Copies the inputs into a fresh instance with its own context, seeded from this one. It
      /// then queues that instance on the thread pool and returns at once, so any exception is only
      /// logged by executePrivateCatch.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_UserGUID )
      {
         gamendsessionsbyuser objgamendsessionsbyuser;
         objgamendsessionsbyuser = new gamendsessionsbyuser();
         objgamendsessionsbyuser.AV10CacheRepository = aP0_CacheRepository;
         objgamendsessionsbyuser.AV9UserGUID = aP1_UserGUID;
         objgamendsessionsbyuser.context.SetSubmitInitialConfig(context);
         objgamendsessionsbyuser.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamendsessionsbyuser);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamendsessionsbyuser)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         }
      }

      private void executePrivate( )
      {
         // The same timestamp becomes the end date of every session the update touches.
         AV8Now = DateTimeUtil.Now( context) ;
         n1030SesRefreshToken = false;
         /* Using cursor P00C72 */
         pr_default.execute(0, new Object[] {AV8Now, AV9UserGUID});
         pr_default.close(0);
         // Flags the Session table as changed in the Default store's smart cache after the update.
         dsDefault.SmartCacheProvider.SetUpdated("Session");
         // Runs after the update with the same cache repository and user GUID, sharing this
         // procedure's context.
         new gamrevokeusergrants(context ).execute(  AV10CacheRepository,  AV9UserGUID) ;
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV8Now = DateTime.MinValue ;
         A94SesEndDate = DateTime.MinValue;
         // The cursor's buffer list is empty because an UPDATE returns no rows to read.
         pr_default = new DataStoreProvider(context, new gamendsessionsbyuser__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }
   }

   public class gamendsessionsbyuser__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the definitions are built once on the first getCursors call and then shared by
      /// every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00C72;
            prmP00C72 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,5) ,
            new ParDef("AV9UserGUID",GXType.NVarChar,40,0)
            };
            def= new CursorDef[] {
                new CursorDef("P00C72", "UPDATE gam.Session SET SesEndDate=:SesEndDate, SesSts='F', SesRefreshToken=''  WHERE (UserGUID = ( :AV9UserGUID)) AND (SesSts <> ( 'F') and SesSts <> ( 'R'))", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_MASKFOREIGNKEY,prmP00C72)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }

   }

}
