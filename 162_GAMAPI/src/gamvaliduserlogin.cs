using System;
using System.Threading;
using GAM.API;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Data.ADO;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GAM.API;
namespace GAM.API {
   public class gamvaliduserlogin : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and marks the instance as main, so cleanup closes
      /// that context's connections.
      /// </summary>
      public gamvaliduserlogin( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested use inside another procedure: shares the caller's context, and cleanup leaves its
      /// connections open.
      /// </summary>
      public gamvaliduserlogin( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// aP1_UserLogin comes back lowercased. aP2_UserName and aP3_AuthenticationType are
      /// meaningful only when no check has set an error code, because every failing check sets a
      /// code and returns at once.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref String aP1_UserLogin ,
                           out String aP2_UserName ,
                           out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                           out SdtErrorSDT aP4_Error )
      {
         this.AV14CacheRepository = aP0_CacheRepository;
         this.AV8UserLogin = aP1_UserLogin;
         this.AV11UserName = "" ;
         this.AV20AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         this.AV15Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP1_UserLogin=this.AV8UserLogin;
         aP2_UserName=this.AV11UserName;
         aP3_AuthenticationType=this.AV20AuthenticationType;
         aP4_Error=this.AV15Error;
      }

      /// <summary>
      /// Same flow as execute, but the error object is returned instead of passed out.
      /// </summary>
      public SdtErrorSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                     ref String aP1_UserLogin ,
                                     out String aP2_UserName ,
                                     out SdtCacheRepository_Authentication aP3_AuthenticationType )
      {
         this.AV14CacheRepository = aP0_CacheRepository;
         this.AV8UserLogin = aP1_UserLogin;
         this.AV11UserName = "" ;
         this.AV20AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         this.AV15Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP1_UserLogin=this.AV8UserLogin;
         aP2_UserName=this.AV11UserName;
         aP3_AuthenticationType=this.AV20AuthenticationType;
         aP4_Error=this.AV15Error;
         return AV15Error ;
      }

      /// <summary>
      /// Validates on a fresh instance queued to the thread pool, so the work may finish after this
      /// method returns. Exceptions from that run are written to the event log by
      /// executePrivateCatch and never reach the caller.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 ref String aP1_UserLogin ,
                                 out String aP2_UserName ,
                                 out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                                 out SdtErrorSDT aP4_Error )
      {
         gamvaliduserlogin objgamvaliduserlogin;
         objgamvaliduserlogin = new gamvaliduserlogin();
         objgamvaliduserlogin.AV14CacheRepository = aP0_CacheRepository;
         objgamvaliduserlogin.AV8UserLogin = aP1_UserLogin;
         objgamvaliduserlogin.AV11UserName = "" ;
         objgamvaliduserlogin.AV20AuthenticationType = new SdtCacheRepository_Authentication(context) ;
         objgamvaliduserlogin.AV15Error = new SdtErrorSDT(context) ;
         objgamvaliduserlogin.context.SetSubmitInitialConfig(context);
         objgamvaliduserlogin.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamvaliduserlogin);
         aP1_UserLogin=this.AV8UserLogin;
         aP2_UserName=this.AV11UserName;
         aP3_AuthenticationType=this.AV20AuthenticationType;
         aP4_Error=this.AV15Error;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamvaliduserlogin)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Lowercasing first makes every later comparison case-insensitive, and the caller also
         // gets the lowercased login back through the ref parameter.
         AV8UserLogin = StringUtil.Lower( AV8UserLogin);
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8UserLogin)) )
         {
            AV15Error.gxTpr_Code = 6;
            AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
            cleanup();
            if (true) return;
         }
         // StringSearch is 1-based and returns 0 when the text is absent. For ns\ldap\bob the
         // first backslash is at 3, so the namespace is characters 1 to 2, which is ns.
         AV23Index = (short)(StringUtil.StringSearch( AV8UserLogin, "\\", 1));
         if ( AV23Index > 0 )
         {
            AV26UserNameSpace = StringUtil.Substring( AV8UserLogin, 1, AV23Index-1);
         }
         // The second search starts just past the first separator. With no separator the index
         // becomes 1, so both the search and the user name start at the beginning of the login.
         AV23Index = (short)(AV23Index+1);
         AV27Index2 = (short)(StringUtil.StringSearch( AV8UserLogin, "\\", AV23Index));
         if ( AV27Index2 > 0 )
         {
            // For ns\ldap\bob the second backslash is at 8, giving length 8-4 = 4 and the type
            // ldap. The user name starts at 9 and is bob. Only this three-part form is compared
            // with the repository's minimum login length.
            AV28Lenght = (short)(AV27Index2-AV23Index);
            AV25UserAuthTypeName = StringUtil.Substring( AV8UserLogin, AV23Index, AV28Lenght);
            AV27Index2 = (short)(AV27Index2+1);
            AV28Lenght = (short)(StringUtil.Len( AV8UserLogin));
            AV11UserName = StringUtil.Trim( StringUtil.Substring( AV8UserLogin, AV27Index2, AV28Lenght));
            if ( StringUtil.Len( AV11UserName) < AV14CacheRepository.gxTpr_Minimumamountcharactersinlogin )
            {
               AV15Error.gxTpr_Code = 61;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               cleanup();
               if (true) return;
            }
         }
         else
         {
            // With fewer than two separators there is no type part. The login bob yields the user
            // bob, and ns\bob yields the namespace ns and the user bob.
            AV25UserAuthTypeName = "";
            AV11UserName = StringUtil.Trim( StringUtil.Substring( AV8UserLogin, AV23Index, StringUtil.Len( AV8UserLogin)));
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV25UserAuthTypeName)) )
         {
            // An omitted type uses the repository default, lowercased so that the lowercased
            // comparison below can match it.
            AV25UserAuthTypeName = StringUtil.Lower( AV14CacheRepository.gxTpr_Defaultauthenticationtypename);
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25UserAuthTypeName)) )
         {
            AV13AuthTypeOK = false;
            // Scans the repository's authentications in order from 1, comparing trimmed lowercase
            // names. On a match, AV20AuthenticationType holds the matched entry, which is returned
            // to the caller.
            AV31GXV1 = 1;
            while ( AV31GXV1 <= AV14CacheRepository.gxTpr_Authentications.Count )
            {
               AV20AuthenticationType = ((SdtCacheRepository_Authentication)AV14CacheRepository.gxTpr_Authentications.Item(AV31GXV1));
               if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV20AuthenticationType.gxTpr_Name)), StringUtil.Trim( AV25UserAuthTypeName)) == 0 )
               {
                  AV13AuthTypeOK = true;
                  if (true) break;
               }
               AV31GXV1 = (int)(AV31GXV1+1);
            }
            if ( AV13AuthTypeOK )
            {
               // A login without a namespace part keeps the empty namespace set by initialize, and
               // that empty value must still equal the lowercased repository namespace.
               if ( StringUtil.StrCmp(AV26UserNameSpace, StringUtil.Lower( AV14CacheRepository.gxTpr_Namespace)) == 0 )
               {
               }
               else
               {
                  AV15Error.gxTpr_Code = 53;
                  AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                  cleanup();
                  if (true) return;
               }
            }
            else
            {
               AV15Error.gxTpr_Code = 35;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               cleanup();
               if (true) return;
            }
         }
         else
         {
            // Reached when neither the login nor the repository supplies a type name.
            AV15Error.gxTpr_Code = 3;
            AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
            cleanup();
            if (true) return;
         }
         // For the TrustedConnection type, the returned login is replaced with the user id that
         // GXUtil.UserId reports for this context.
         if ( StringUtil.StrCmp(AV20AuthenticationType.gxTpr_Id, "TrustedConnection") == 0 )
         {
            AV8UserLogin = GeneXus.Utils.GXUtil.UserId( "", context, "DEFAULT");
         }
         else
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8UserLogin)) )
            {
               AV15Error.gxTpr_Code = 6;
               AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
               cleanup();
               if (true) return;
            }
         }
         cleanup();
      }

      /// <summary>
      /// Every exit from executePrivate passes through here, including each early error return.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets the parsed parts before each run. This matters because the namespace is assigned
      /// only when the login contains a backslash.
      /// </summary>
      public override void initialize( )
      {
         AV26UserNameSpace = "";
         AV25UserAuthTypeName = "";
         context.Gx_err = 0;
      }

      private short AV23Index ;
      private short AV27Index2 ;
      private short AV28Lenght ;
      private int AV31GXV1 ;
      private String AV26UserNameSpace ;
      private String AV25UserAuthTypeName ;
      private bool AV13AuthTypeOK ;
      private String AV8UserLogin ;
      private String AV11UserName ;
      private String aP1_UserLogin ;
      private String aP2_UserName ;
      private SdtCacheRepository_Authentication aP3_AuthenticationType ;
      private SdtErrorSDT aP4_Error ;
      private SdtCacheRepository AV14CacheRepository ;
      private SdtCacheRepository_Authentication AV20AuthenticationType ;
      private SdtErrorSDT AV15Error ;
   }

}
