/*
 * Looks up one repository by GUID in the GAM data store and copies its id and GUID into a new
 * cache structure. gamauthenticationlogin and gamrepconn bind that Id in their own queries.
 * execute creates the outputs, and initialize binds the buffers to the cursor. executePrivate
 * reads at most one row and adds an error when there is none, then cleanup ends the call.
 */
using System;
using System.Threading;
using System.Data;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API
{
   /// <summary>
   /// Loads the repository that a GUID names into the cache structure (its id and GUID); an
   /// unknown GUID gives error 2 (repository not found) and an empty cache repository.
   /// </summary>
   public class gamloadrepositorycache : GXProcedure
   {
      /// <summary>
      /// Own context; IsMain lets cleanup close the connections this instance opened.
      /// </summary>
      public gamloadrepositorycache( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context; IsMain false leaves its connections open.
      /// </summary>
      public gamloadrepositorycache( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// If no repository matches, the cache repository goes back exactly as created here, with one
      /// error in aP2_Errors.
      /// </summary>
      public void execute( string aP0_RepositoryGUID ,
                           out SdtCacheRepository aP1_CacheRepository ,
                           out IGxCollection aP2_Errors )
      {
         this.AV8RepositoryGUID = aP0_RepositoryGUID;
         this.AV9CacheRepository = new SdtCacheRepository(context) ;
         this.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
         initialize();
         executePrivate();
         aP1_CacheRepository=this.AV9CacheRepository;
         aP2_Errors=this.AV10Errors;
      }

      protected void executePrivate( )
      {
         // AV12GXLvl1 serves as a found flag: 0 before the loop, 1 once a row is read.
         AV12GXLvl1 = 0;
         /* Using cursor P00LR2 */
         pr_default.execute(0, new Object[] {AV8RepositoryGUID});
         // The query already has TOP 1, and the break also stops after one row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A1RepId = P00LR2_A1RepId[0];
            A285RepGUID = P00LR2_A285RepGUID[0];
            AV12GXLvl1 = 1;
            AV9CacheRepository.gxTpr_Id = A1RepId;
            // The GUID column is read as a fixed 40-character value, so RTrim drops the padding. A
            // 36-character GUID, for example, would otherwise carry 4 trailing spaces.
            AV9CacheRepository.gxTpr_Guid = StringUtil.RTrim( A285RepGUID);
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         // Error 2 carries the stored description as is, with no values filled in, unlike the
         // messages in gamrepconn.
         if ( AV12GXLvl1 == 0 )
         {
            AV11Error = new SdtErrorSDT(context);
            AV11Error.gxTpr_Code = 2;
            AV11Error.gxTpr_Message = GeneXus.Security.API.gxdomaingamerrormessages.getDescription(context,(long)(AV11Error.gxTpr_Code));
            AV10Errors.Add(AV11Error, 0);
         }
         cleanup();
      }

      /// <summary>
      /// Cursors are closed first; connections are closed only when this instance created its own
      /// context.
      /// </summary>
      public void cleanup( )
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

      /// <summary>
      /// The buffer order must match the buf indexes in gamloadrepositorycache__default.getResults:
      /// id, then GUID.
      /// </summary>
      public override void initialize( )
      {
         A285RepGUID = "";
         P00LR2_A1RepId = new int[1] ;
         P00LR2_A285RepGUID = new string[] {""} ;
         AV11Error = new SdtErrorSDT(context);
         pr_default = new DataStoreProvider(context, new gamloadrepositorycache__default(),
            new Object[][] {
                new Object[] {
               P00LR2_A1RepId, P00LR2_A285RepGUID
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV12GXLvl1 ;
      private int A1RepId ;
      private string AV8RepositoryGUID ;
      private string A285RepGUID ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private int[] P00LR2_A1RepId ;
      private string[] P00LR2_A285RepGUID ;
      [ObjectCollection(ItemType=typeof(SdtErrorSDT))]
      private IGxCollection AV10Errors ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtErrorSDT AV11Error ;
   }

   /// <summary>
   /// Cursor definitions for gamloadrepositorycache, run against the GAM data store: the
   /// repository by its GUID.
   /// </summary>
   public class gamloadrepositorycache__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00LR2;
            // The GUID is bound as a named NChar parameter of length 40, the same width getResults
            // reads back.
            prmP00LR2 = new Object[] {
            new Object[] {"@AV8RepositoryGUID",SqlDbType.NChar,40,0}
            };
            // TOP 1 with ORDER BY RepGUID yields a single row even if several repositories shared
            // a GUID.
            def= new CursorDef[] {
                new CursorDef("P00LR2", "SELECT TOP 1 [RepId], [RepGUID] FROM gam.[Repository] WITH (NOLOCK) WHERE [RepGUID] = @AV8RepositoryGUID ORDER BY [RepGUID] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00LR2,1, 0,false,true )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // getInt fills the int[] buffer; the GUID is read as a 40-character fixed string.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 40);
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
                  // The only parameter is the GUID given to execute.
                  stmt.SetParameter(1, (string)parms[0]);
                  return;
         }
      }

      public string getDataStoreName( )
      {
         // Runs on the GAM data store, whose tables the SQL names in the gam schema.
         return "GAM";
      }

   }

}
