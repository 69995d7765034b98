/*
 * Logs a user in with two reads in sequence. The repository row comes first; its RepVer and RepUpg
 * feed gamreturnrepositorykey to get the key that decrypts stored passwords. Then at most one user
 * row is read, matched on the repository's name space and the login parameters. execute seeds
 * fresh output objects, initialize binds one-element buffer arrays to the data-store provider, and
 * executePrivate fills the outputs, ending in cleanup on every path. Failures are collected in the
 * error list rather than thrown, so an empty list together with a set user GUID marks success.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace Jalnora.Security.API
{
   /// <summary>
   /// Logs a user of the cached repository in: finds the user by the repository's name space, the
   /// authentication type name and the user name, and checks that the user is active, not blocked,
   /// that the password (kept encrypted with the repository key) matches and need not be changed.
   /// Each failure adds one error (GAM codes 2, 8, 9, 10, 11, 23); on success the user comes back.
   /// </summary>
   public class gamauthenticationlogin : GXProcedure
   {
      /// <summary>
      /// Stand-alone use: this constructor makes its own context and loads the data stores. IsMain
      /// is set so cleanup closes the connections this instance opened.
      /// </summary>
      public gamauthenticationlogin( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      /// <summary>
      /// Use from other code: this constructor shares the caller's context. IsMain false keeps
      /// cleanup from closing the caller's connections.
      /// </summary>
      public gamauthenticationlogin( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Every output starts as a new empty object, so nothing from an earlier call carries into
      /// the results. The out parameters are assigned only after executePrivate has run.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           SdtGAMAuthenticationLoginPar aP1_GAMAuthenticationLoginPar ,
                           IGxCollection aP2_AdditionalParameters ,
                           out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                           out SdtUserSDT aP4_User ,
                           out SdtSecurityPolicySDT aP5_SecurityPolicy ,
                           out string aP6_RedirURL ,
                           out IGxCollection aP7_Errors )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV9GAMAuthenticationLoginPar = aP1_GAMAuthenticationLoginPar;
         this.AV10AdditionalParameters = aP2_AdditionalParameters;
         this.AV11AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         this.AV12User = new SdtUserSDT(context) ;
         this.AV13SecurityPolicy = new SdtSecurityPolicySDT(context) ;
         this.AV14RedirURL = "" ;
         this.AV15Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
         initialize();
         executePrivate();
         aP3_AuthenticationType=this.AV11AuthenticationType;
         aP4_User=this.AV12User;
         aP5_SecurityPolicy=this.AV13SecurityPolicy;
         aP6_RedirURL=this.AV14RedirURL;
         aP7_Errors=this.AV15Errors;
      }

      protected void executePrivate( )
      {
         AV16RepFound = false;
         /* Using cursor P00AL2 */
         pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id});
         // Loops while the cursor status is not 101. The break after the first row makes this a
         // read of at most one repository row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A437RepNameSpace = P00AL2_A437RepNameSpace[0];
            A200RepVer = P00AL2_A200RepVer[0];
            A201RepUpg = P00AL2_A201RepUpg[0];
            AV16RepFound = true;
            if (true) break;
         }
         pr_default.close(0);
         // Without a repository there is no key or name space, so the call stops with error 2 and
         // the user query never runs.
         if ( ! AV16RepFound )
         {
            AddError( 2);
            cleanup();
            return  ;
         }
         new GAM.API.gamreturnrepositorykey(context ).execute( "", A200RepVer, "", A201RepUpg, out  AV17RepKey) ;
         AV18UserFound = false;
         /* Using cursor P00AL3 */
         pr_default.execute(1, new Object[] {StringUtil.Trim( A437RepNameSpace), StringUtil.Trim( AV9GAMAuthenticationLoginPar.gxTpr_Userauthtypename), StringUtil.Trim( AV9GAMAuthenticationLoginPar.gxTpr_Username)});
         // The three values were trimmed before binding because the query compares them for
         // equality. Their order must match the three ? markers of cursor 1.
         while ( (pr_default.getStatus(1) != 101) )
         {
            A38UserId = P00AL3_A38UserId[0];
            A286UserGUID = P00AL3_A286UserGUID[0];
            A53UserIsAct = P00AL3_A53UserIsAct[0];
            A59UserIsBlk = P00AL3_A59UserIsBlk[0];
            A51UserPwd = P00AL3_A51UserPwd[0];
            A56UserChgPwdNexLog = P00AL3_A56UserChgPwdNexLog[0];
            AV18UserFound = true;
            // Only the first failing check adds an error, in this order: inactive 9, blocked 10,
            // wrong password 11, password change pending 23. For example, a user who is both
            // inactive and blocked gets only 9. A user with the right password who must change it
            // gets 23 and no GUID.
            if ( ! A53UserIsAct )
            {
               AddError( 9);
            }
            else if ( A59UserIsBlk )
            {
               AddError( 10);
            }
            else if ( StringUtil.StrCmp(Crypto.Decrypt64( A51UserPwd, AV17RepKey), AV9GAMAuthenticationLoginPar.gxTpr_Userpassword) != 0 )
            {
               // Reached when the stored password, decrypted with the repository key, differs from
               // the password given in the login parameters.
               AddError( 11);
            }
            else if ( A56UserChgPwdNexLog )
            {
               AddError( 23);
            }
            else
            {
               // Only a user passing every check gets a GUID; the other fields of AV12User stay as
               // newly created.
               AV12User.gxTpr_Guid = A286UserGUID;
            }
            if (true) break;
         }
         pr_default.close(1);
         // No row means no undeleted user with that name space, type name and user name, which
         // gives error 8.
         if ( ! AV18UserFound )
         {
            AddError( 8);
         }
         cleanup();
      }

      /// <summary>
      /// Builds one error with the code and the text gxdomaingamerrormessages gives for it, and
      /// adds it to the list returned as aP7_Errors.
      /// </summary>
      protected void AddError( long code )
      {
         AV19Error = new SdtErrorSDT(context);
         AV19Error.gxTpr_Code = code;
         AV19Error.gxTpr_Message = GeneXus.Security.API.gxdomaingamerrormessages.getDescription(context,code);
         AV15Errors.Add(AV19Error, 0);
      }

      public void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      /// <summary>
      /// The order of the arrays in each inner list must match the buf indexes that
      /// gamauthenticationlogin__default.getResults writes, cursor 0 first and then cursor 1.
      /// </summary>
      public override void initialize( )
      {
         A437RepNameSpace = "";
         A200RepVer = "";
         A201RepUpg = "";
         AV17RepKey = "";
         A286UserGUID = "";
         A51UserPwd = "";
         P00AL2_A437RepNameSpace = new string[] {""} ;
         P00AL2_A200RepVer = new string[] {""} ;
         P00AL2_A201RepUpg = new string[] {""} ;
         P00AL3_A38UserId = new long[1] ;
         P00AL3_A286UserGUID = new string[] {""} ;
         P00AL3_A53UserIsAct = new bool[] {false} ;
         P00AL3_A59UserIsBlk = new bool[] {false} ;
         P00AL3_A51UserPwd = new string[] {""} ;
         P00AL3_A56UserChgPwdNexLog = new bool[] {false} ;
         pr_default = new DataStoreProvider(context, new gamauthenticationlogin__default(),
            new Object[][] {
                new Object[] {
               P00AL2_A437RepNameSpace, P00AL2_A200RepVer, P00AL2_A201RepUpg
               }
               , new Object[] {
               P00AL3_A38UserId, P00AL3_A286UserGUID, P00AL3_A53UserIsAct, P00AL3_A59UserIsBlk, P00AL3_A51UserPwd, P00AL3_A56UserChgPwdNexLog
               }
            }
         );
         context.Gx_err = 0;
      }

      private bool AV16RepFound ;
      private bool AV18UserFound ;
      private bool A53UserIsAct ;
      private bool A59UserIsBlk ;
      private bool A56UserChgPwdNexLog ;
      private long A38UserId ;
      private string A437RepNameSpace ;
      private string A200RepVer ;
      private string A201RepUpg ;
      private string AV17RepKey ;
      private string A286UserGUID ;
      private string A51UserPwd ;
      private string AV14RedirURL ;
      private IDataStoreProvider pr_default ;
      private string[] P00AL2_A437RepNameSpace ;
      private string[] P00AL2_A200RepVer ;
      private string[] P00AL2_A201RepUpg ;
      private long[] P00AL3_A38UserId ;
      private string[] P00AL3_A286UserGUID ;
      private bool[] P00AL3_A53UserIsAct ;
      private bool[] P00AL3_A59UserIsBlk ;
      private string[] P00AL3_A51UserPwd ;
      private bool[] P00AL3_A56UserChgPwdNexLog ;
      private IGxCollection AV10AdditionalParameters ;
      [ObjectCollection(ItemType=typeof(SdtErrorSDT))]
      private IGxCollection AV15Errors ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtGAMAuthenticationLoginPar AV9GAMAuthenticationLoginPar ;
      private SdtCacheRepository_Authentication AV11AuthenticationType ;
      private SdtUserSDT AV12User ;
      private SdtSecurityPolicySDT AV13SecurityPolicy ;
      private SdtErrorSDT AV19Error ;
   }

}
