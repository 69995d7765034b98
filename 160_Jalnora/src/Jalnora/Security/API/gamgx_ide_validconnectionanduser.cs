/*
 * Checks an IDE connection end to end and, on success, returns the cached repository and the
 * logged-in user. executePrivate runs a fixed chain: it rejects an empty repository, confirms the
 * repository through cursor 0, loads the repository cache (saving it first when the loaded Id is
 * 0), validates the connection credentials with gamvalidconnection, looks up an authentication
 * type name through cursor 1, and logs in with the user credentials. Each failing step prints one
 * message to the console and stops through cleanup. AV11CacheRepository and AV13Errors are shared
 * by these steps, and each callee's out values replace them.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using gxdomaingamerrormessages = GeneXus.Security.API.gxdomaingamerrormessages;
using SdtWSAdditionalParametersSDT_Item = GAM.API.SdtWSAdditionalParametersSDT_Item;
namespace Jalnora.Security.API
{
   public class gamgx_ide_validconnectionanduser : GXProcedure
   {
      /// <summary>
      /// Standalone use: creates its own context, and IsMain true lets cleanup close the
      /// connections. Both constructors fetch the GAM and Default data stores.
      /// </summary>
      public gamgx_ide_validconnectionanduser( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamgx_ide_validconnectionanduser( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( ref SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                           out SdtCacheRepository aP1_CacheRepository ,
                           out SdtUserSDT aP2_User ,
                           out IGxCollection aP3_Errors )
      {
         // CacheRepository, User and Errors are new objects on every call. The connection is
         // passed by ref, so the Connname set during the run reaches the caller.
         this.AV14GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
         this.AV11CacheRepository = new SdtCacheRepository(context) ;
         this.AV19User = new SdtUserSDT(context) ;
         this.AV13Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
         initialize();
         executePrivate();
         aP0_GAMGX_IDE_Connection=this.AV14GAMGX_IDE_Connection;
         aP1_CacheRepository=this.AV11CacheRepository;
         aP2_User=this.AV19User;
         aP3_Errors=this.AV13Errors;
      }

      public IGxCollection executeUdp( ref SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                                       out SdtCacheRepository aP1_CacheRepository ,
                                       out SdtUserSDT aP2_User )
      {
         // aP3_Errors here is the private field, because executeUdp has no errors parameter; the
         // collection is returned instead.
         execute(ref aP0_GAMGX_IDE_Connection, out aP1_CacheRepository, out aP2_User, out aP3_Errors);
         return AV13Errors ;
      }

      public void executeSubmit( ref SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                                 out SdtCacheRepository aP1_CacheRepository ,
                                 out SdtUserSDT aP2_User ,
                                 out IGxCollection aP3_Errors )
      {
         gamgx_ide_validconnectionanduser objgamgx_ide_validconnectionanduser;
         // A separate instance with its own context does the work on the pool thread. The outputs
         // assigned below come from this instance's fields, not from the queued one.
         objgamgx_ide_validconnectionanduser = new gamgx_ide_validconnectionanduser();
         objgamgx_ide_validconnectionanduser.AV14GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
         objgamgx_ide_validconnectionanduser.AV11CacheRepository = new SdtCacheRepository(context) ;
         objgamgx_ide_validconnectionanduser.AV19User = new SdtUserSDT(context) ;
         objgamgx_ide_validconnectionanduser.AV13Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
         objgamgx_ide_validconnectionanduser.context.SetSubmitInitialConfig(context);
         objgamgx_ide_validconnectionanduser.initialize();
         ThreadPool.QueueUserWorkItem(executePrivateCatch,objgamgx_ide_validconnectionanduser);
         aP0_GAMGX_IDE_Connection=this.AV14GAMGX_IDE_Connection;
         aP1_CacheRepository=this.AV11CacheRepository;
         aP2_User=this.AV19User;
         aP3_Errors=this.AV13Errors;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamgx_ide_validconnectionanduser)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 2 U2 HF", e);
         }
      }

      protected void executePrivate( )
      {
         // A blank repository (RTrim, then compared with "") fails with code 2. The message prints
         // as the description followed by "(GAM2)": Str right-aligns the code in 12 characters and
         // LTrim removes the padding. The error is only printed and not added to AV13Errors, so
         // the caller receives the empty collection from execute.
         if ( StringUtil.StrCmp(StringUtil.RTrim( AV14GAMGX_IDE_Connection.gxTpr_Repository), "") == 0 )
         {
            AV24Error = new SdtErrorSDT(context);
            AV24Error.gxTpr_Code = 2;
            AV24Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV24Error.gxTpr_Code));
            System.Console.WriteLine( StringUtil.Format( "%1 (GAM%2)", AV24Error.gxTpr_Message, StringUtil.LTrim( StringUtil.Str( (decimal)(AV24Error.gxTpr_Code), 12, 0)), "", "", "", "", "", "", ""));
            cleanup();
            return  ;
         }
         // AV29GXLvl10 stays 0 unless cursor 0 returns a row for the repository value.
         AV29GXLvl10 = 0;
         /* Using cursor P00BP2 */
         pr_default.execute(0, new Object[] {AV14GAMGX_IDE_Connection.gxTpr_Repository});
         // The loop reads at most one row. Status 101 ends it when there is no row, and the break
         // ends it after the first row. The cache Guid is set only when a row was found.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A285RepGUID = P00BP2_A285RepGUID[0];
            A1RepId = P00BP2_A1RepId[0];
            AV29GXLvl10 = 1;
            AV11CacheRepository.gxTpr_Guid = AV14GAMGX_IDE_Connection.gxTpr_Repository;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         // With no matching row, the same code-2 console message is printed as for a blank
         // repository.
         if ( AV29GXLvl10 == 0 )
         {
            AV24Error = new SdtErrorSDT(context);
            AV24Error.gxTpr_Code = 2;
            AV24Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV24Error.gxTpr_Code));
            System.Console.WriteLine( StringUtil.Format( "%1 (GAM%2)", AV24Error.gxTpr_Message, StringUtil.LTrim( StringUtil.Str( (decimal)(AV24Error.gxTpr_Code), 12, 0)), "", "", "", "", "", "", ""));
            cleanup();
            return  ;
         }
         // After the GET call, an Id of 0 is treated as not yet cached. gamsaverepositorycache
         // then builds the cache from the repository value, and its errors decide whether to go
         // on.
         new gamapirepositorycache(context ).execute( "GET", ref  AV11CacheRepository, out  AV13Errors) ;
         if ( 0 == AV11CacheRepository.gxTpr_Id )
         {
            new gamsaverepositorycache(context ).execute( AV14GAMGX_IDE_Connection.gxTpr_Repository, out  AV11CacheRepository, out  AV13Errors) ;
            if ( AV13Errors.Count > 0 )
            {
               // Only the first error, Item(1), is printed, in the same "message (GAMcode)" form.
               System.Console.WriteLine( StringUtil.Format( "%1 (GAM%2)", ((SdtErrorSDT)AV13Errors.Item(1)).gxTpr_Message, StringUtil.LTrim( StringUtil.Str( (decimal)(((SdtErrorSDT)AV13Errors.Item(1)).gxTpr_Code), 12, 0)), "", "", "", "", "", "", ""));
               cleanup();
               return  ;
            }
         }
         // The connection check uses the Connuser/Connpassword pair, and the login below uses the
         // separate Username/Userpassword pair. gamvalidconnection compares this repository value
         // with the repository GUID column.
         AV12Connection.gxTpr_Repository = AV14GAMGX_IDE_Connection.gxTpr_Repository;
         AV12Connection.gxTpr_Username = AV14GAMGX_IDE_Connection.gxTpr_Connuser;
         AV12Connection.gxTpr_Userpassword = AV14GAMGX_IDE_Connection.gxTpr_Connpassword;
         // gamvalidconnection replaces AV11CacheRepository with its own result, so cursor 1 and
         // the login use the Id it returns.
         new gamvalidconnection(context ).execute( ref  AV12Connection, out  AV11CacheRepository, out  AV13Errors) ;
         if ( AV13Errors.Count > 0 )
         {
            System.Console.WriteLine( StringUtil.Format( "%1 (GAM%2)", ((SdtErrorSDT)AV13Errors.Item(1)).gxTpr_Message, StringUtil.LTrim( StringUtil.Str( (decimal)(((SdtErrorSDT)AV13Errors.Item(1)).gxTpr_Code), 12, 0)), "", "", "", "", "", "", ""));
            cleanup();
            return  ;
         }
         // The connection name set by gamvalidconnection is copied back into the ref parameter for
         // the caller.
         AV14GAMGX_IDE_Connection.gxTpr_Connname = AV12Connection.gxTpr_Name;
         // Cursor 1 is keyed by the cached repository Id. The first row's AutTypeName becomes the
         // login's authentication type name; with no row the name is "".
         AV30GXLvl46 = 0;
         /* Using cursor P00BP3 */
         pr_default.execute(1, new Object[] {AV11CacheRepository.gxTpr_Id});
         while ( (pr_default.getStatus(1) != 101) )
         {
            A340AutTypeType = P00BP3_A340AutTypeType[0];
            A1RepId = P00BP3_A1RepId[0];
            A344AutTypeName = P00BP3_A344AutTypeName[0];
            AV30GXLvl46 = 1;
            AV20UserAutType = A344AutTypeName;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(1);
         if ( AV30GXLvl46 == 0 )
         {
            AV20UserAutType = "";
         }
         // Session type 1 is passed as given. AV8AdditionalParameters is the empty collection
         // built in initialize.
         AV26GAMAuthenticationLoginPar.gxTpr_Sessiontype = 1;
         AV26GAMAuthenticationLoginPar.gxTpr_Userauthtypename = AV20UserAutType;
         AV26GAMAuthenticationLoginPar.gxTpr_Username = AV14GAMGX_IDE_Connection.gxTpr_Username;
         AV26GAMAuthenticationLoginPar.gxTpr_Userpassword = AV14GAMGX_IDE_Connection.gxTpr_Userpassword;
         // On success AV19User holds the user returned as aP2_User. The authentication type,
         // security policy and redirect URL are kept only in fields.
         new gamauthenticationlogin(context ).execute( AV11CacheRepository, AV26GAMAuthenticationLoginPar, AV8AdditionalParameters, out  AV9AuthenticationType, out  AV19User, out  AV18SecurityPolicy, out  AV16RedirURL, out  AV13Errors) ;
         if ( AV13Errors.Count > 0 )
         {
            System.Console.WriteLine( StringUtil.Format( "%1 (GAM%2)", ((SdtErrorSDT)AV13Errors.Item(1)).gxTpr_Message, StringUtil.LTrim( StringUtil.Str( (decimal)(((SdtErrorSDT)AV13Errors.Item(1)).gxTpr_Code), 12, 0)), "", "", "", "", "", "", ""));
            cleanup();
            return  ;
         }
         cleanup();
      }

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

      public override void initialize( )
      {
         // Single-element arrays act as row buffers: pr_default writes each fetched column into
         // element 0, and executePrivate copies it into the A fields.
         AV24Error = new SdtErrorSDT(context);
         scmdbuf = "";
         P00BP2_A285RepGUID = new string[] {""} ;
         P00BP2_A1RepId = new int[1] ;
         A285RepGUID = "";
         AV12Connection = new SdtConnection(context);
         P00BP3_A340AutTypeType = new string[] {""} ;
         P00BP3_A1RepId = new int[1] ;
         P00BP3_A344AutTypeName = new string[] {""} ;
         A340AutTypeType = "";
         A344AutTypeName = "";
         AV20UserAutType = "";
         AV26GAMAuthenticationLoginPar = new SdtGAMAuthenticationLoginPar(context);
         AV8AdditionalParameters = new GxObjectCollection( context, "WSAdditionalParametersSDT.Item", "GAM", "SdtWSAdditionalParametersSDT_Item", "Jalnora.Security.API");
         AV9AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV18SecurityPolicy = new SdtSecurityPolicySDT(context);
         AV16RedirURL = "";
         // The outer array is indexed by cursor number (0 for P00BP2, 1 for P00BP3), and each
         // inner array lists that cursor's buffers in column order. Reordering either one breaks
         // the mapping.
         pr_default = new DataStoreProvider(context, new gamgx_ide_validconnectionanduser__default(),
            new Object[][] {
                new Object[] {
               P00BP2_A285RepGUID, P00BP2_A1RepId
               }
               , new Object[] {
               P00BP3_A340AutTypeType, P00BP3_A1RepId, P00BP3_A344AutTypeName
               }
            }
         );
         context.Gx_err = 0;
      }

      /// <summary>
      /// These two flags record whether cursor 0 and cursor 1 returned a row.
      /// </summary>
      private short AV29GXLvl10 ;
      private short AV30GXLvl46 ;
      private int A1RepId ;
      private string scmdbuf ;
      private string A285RepGUID ;
      private string A340AutTypeType ;
      private string A344AutTypeName ;
      private string AV20UserAutType ;
      private string AV16RedirURL ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ;
      private IDataStoreProvider pr_default ;
      private string[] P00BP2_A285RepGUID ;
      private int[] P00BP2_A1RepId ;
      private string[] P00BP3_A340AutTypeType ;
      private int[] P00BP3_A1RepId ;
      private string[] P00BP3_A344AutTypeName ;
      private SdtCacheRepository aP1_CacheRepository ;
      private SdtUserSDT aP2_User ;
      private IGxCollection aP3_Errors ;
      [ObjectCollection(ItemType=typeof(SdtWSAdditionalParametersSDT_Item))]
      private IGxCollection AV8AdditionalParameters ;
      [ObjectCollection(ItemType=typeof(SdtErrorSDT))]
      private IGxCollection AV13Errors ;
      private SdtCacheRepository AV11CacheRepository ;
      private SdtCacheRepository_Authentication AV9AuthenticationType ;
      private SdtConnection AV12Connection ;
      private SdtErrorSDT AV24Error ;
      private SdtGAMAuthenticationLoginPar AV26GAMAuthenticationLoginPar ;
      private SdtGAMGX_IDE_Connection AV14GAMGX_IDE_Connection ;
      private SdtSecurityPolicySDT AV18SecurityPolicy ;
      private SdtUserSDT AV19User ;
   }

}
