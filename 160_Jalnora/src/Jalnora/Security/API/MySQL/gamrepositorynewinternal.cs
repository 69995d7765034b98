/*
 * Creates a new security repository from a request record. It fills defaults into the request,
 * checks the namespace against existing repositories and the connections read from the connection
 * file, then inserts the repository row. It then saves the repository's connection, local
 * authentication type, anonymous user, optional security policy, roles, administrator user and
 * links through business components. Each entry point copies its arguments into instance fields,
 * calls initialize to build the cursor buffers and data store providers, and runs executePrivate.
 * Before the first commit, any failure adds an error to AV20Errors and returns through cleanup;
 * after the commit, optional application registration and the connection file step follow, and the
 * result record is filled.
 */
using System;
using System.Threading;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Printer;
using GeneXus.XML;
using GeneXus.Web.Security;
using Jalnora.Security.API.MySQL;
using SdtConnection = GAM.API.SdtConnection;
using gamgenerateguid = GAM.API.gamgenerateguid;
using gamreturnrepositorykey = GAM.API.gamreturnrepositorykey;
using gamgeneraterepositoryversion = GAM.API.gamgeneraterepositoryversion;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Holds all request, working and cursor state in instance fields, so initialize must run before
   /// executePrivate on the same instance. The run is meant to start from a fresh or freshly
   /// initialized instance.
   /// </summary>
   public class gamrepositorynewinternal : GXProcedure
   {
      /// <summary>
      /// The standalone constructor builds its own context and loads its data stores. It sets
      /// IsMain, so cleanup also closes the context's connections when the run ends.
      /// </summary>
      public gamrepositorynewinternal( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context and clears IsMain, so cleanup leaves the caller's connections
      /// open. This lets the caller keep working in the same context after this call returns.
      /// </summary>
      public gamrepositorynewinternal( IGxContext context )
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
      /// Runs synchronously. The result record, the OK flag and the error list are reset before the
      /// run, so a caller that hits an early return still gets an empty result, false and whatever
      /// errors were added.
      /// </summary>
      public void execute( SdtRepositoryCreateSDT aP0_RepositoryCreate ,
                           bool aP1_MustCreateRoles ,
                           bool aP2_MustCreateSecurityPolicies ,
                           out SdtRepositoryCreateNewSDT aP3_RepositoryNew ,
                           out bool aP4_isOK ,
                           out GXBaseCollection<SdtErrorSDT> aP5_Errors )
      {
         // The request object is kept by reference, and executePrivate writes defaults such as a
         // GUID, names and passwords back into it, so the caller's object is changed by the call.
         this.AV11RepositoryCreate = aP0_RepositoryCreate;
         this.AV12MustCreateRoles = aP1_MustCreateRoles;
         this.AV13MustCreateSecurityPolicies = aP2_MustCreateSecurityPolicies;
         this.AV8RepositoryNew = new SdtRepositoryCreateNewSDT(context) ;
         this.AV9isOK = false ;
         this.AV20Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // initialize must come before executePrivate: it creates the buffers the cursors fill and
         // the providers that run the queries and the insert.
         initialize();
         executePrivate();
         // The out values are read only after executePrivate returns, so they reflect every early
         // return as well as the full path.
         aP3_RepositoryNew=this.AV8RepositoryNew;
         aP4_isOK=this.AV9isOK;
         aP5_Errors=this.AV20Errors;
      }

      /// <summary>
      /// Same run as execute, but the error list is also returned as the method result.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( SdtRepositoryCreateSDT aP0_RepositoryCreate ,
                                                       bool aP1_MustCreateRoles ,
                                                       bool aP2_MustCreateSecurityPolicies ,
                                                       out SdtRepositoryCreateNewSDT aP3_RepositoryNew ,
                                                       out bool aP4_isOK )
      {
         this.AV11RepositoryCreate = aP0_RepositoryCreate;
         this.AV12MustCreateRoles = aP1_MustCreateRoles;
         this.AV13MustCreateSecurityPolicies = aP2_MustCreateSecurityPolicies;
         this.AV8RepositoryNew = new SdtRepositoryCreateNewSDT(context) ;
         this.AV9isOK = false ;
         this.AV20Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP3_RepositoryNew=this.AV8RepositoryNew;
         aP4_isOK=this.AV9isOK;
         aP5_Errors=this.AV20Errors;
         return AV20Errors ;
      }

      /// <summary>
      /// Runs the creation on a thread pool thread using a separate instance that has its own
      /// context. The method returns as soon as the work item is queued and does not wait for it.
      /// </summary>
      public void executeSubmit( SdtRepositoryCreateSDT aP0_RepositoryCreate ,
                                 bool aP1_MustCreateRoles ,
                                 bool aP2_MustCreateSecurityPolicies ,
                                 out SdtRepositoryCreateNewSDT aP3_RepositoryNew ,
                                 out bool aP4_isOK ,
                                 out GXBaseCollection<SdtErrorSDT> aP5_Errors )
      {
         gamrepositorynewinternal objgamrepositorynewinternal;
         objgamrepositorynewinternal = new gamrepositorynewinternal();
         objgamrepositorynewinternal.AV11RepositoryCreate = aP0_RepositoryCreate;
         objgamrepositorynewinternal.AV12MustCreateRoles = aP1_MustCreateRoles;
         objgamrepositorynewinternal.AV13MustCreateSecurityPolicies = aP2_MustCreateSecurityPolicies;
         objgamrepositorynewinternal.AV8RepositoryNew = new SdtRepositoryCreateNewSDT(context) ;
         objgamrepositorynewinternal.AV9isOK = false ;
         objgamrepositorynewinternal.AV20Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         // The new instance starts from this context's submit configuration before its fields are
         // initialized.
         objgamrepositorynewinternal.context.SetSubmitInitialConfig(context);
         objgamrepositorynewinternal.initialize();
         // PropagateCulture wraps the callback so the worker runs with the queuing thread's
         // culture. The instance is passed as the callback state.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamrepositorynewinternal);
         // These out values are read from this instance's fields, not from the queued instance.
         aP3_RepositoryNew=this.AV8RepositoryNew;
         aP4_isOK=this.AV9isOK;
         aP5_Errors=this.AV20Errors;
      }

      /// <summary>
      /// Errors from the background run are written to the event log and not rethrown on the
      /// worker thread.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         // An exception here does not reach the queuing caller, because that call has already
         // returned.
         try
         {
            ((gamrepositorynewinternal)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus 15 U2 - Trunk", e);
         }
      }

      /// <summary>
      /// Moves through validation, namespace checks, the repository insert and the dependent saves
      /// in a fixed order. Later steps need the ids produced by earlier ones, such as AV29RepId,
      /// the role ids and the anonymous user GUID.
      /// </summary>
      void executePrivate( )
      {
         // A fresh administrator GUID is generated up front. It is kept unless an existing
         // administrator in a shared namespace matches the given password, in which case that
         // user's GUID replaces it.
         AV9isOK = false;
         AV19DefAutTypeName = "local";
         GXt_char1 = AV10AdminUserGUID;
         new gamgenerateguid(context ).execute( out  GXt_char1) ;
         AV10AdminUserGUID = GXt_char1;
         AV17AdminAlreadyExist = false;
         // One timestamp is taken for the whole run. It is used for the repository's creation and
         // update dates and passed by reference to the id and token generators.
         AV26Now = DateTimeUtil.Now( context);
         // A request without a repository GUID gets a generated one. Because the request is
         // changed in place, the same GUID later goes into the row, the cache lookup, the
         // connection file and the result.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11RepositoryCreate.gxTpr_Guid)) )
         {
            GXt_char1 = "";
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV11RepositoryCreate.gxTpr_Guid = GXt_char1;
         }
         // The namespace is the only field with no default. Without it the run stops with error 46
         // before any cursor is opened.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11RepositoryCreate.gxTpr_Namespace)) )
         {
            AV15Error = new SdtErrorSDT(context);
            AV15Error.gxTpr_Code = 46;
            AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
            AV20Errors.Add(AV15Error, 0);
            cleanup();
            if ( true ) return;
         }
         else
         {
            // These two steps force the registration and anonymous session flags to true whenever
            // they arrive false, so both are true after this point whatever the caller sent.
            if ( ! AV11RepositoryCreate.gxTpr_Canregisterusers )
            {
               AV11RepositoryCreate.gxTpr_Canregisterusers = true;
            }
            if ( ! AV11RepositoryCreate.gxTpr_Giveanonymoussession )
            {
               AV11RepositoryCreate.gxTpr_Giveanonymoussession = true;
            }
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11RepositoryCreate.gxTpr_Description)) )
            {
               AV11RepositoryCreate.gxTpr_Description = "Repository ";
            }
            // With no administrator name, both the name and the password fall back to fixed
            // defaults. Any password the caller sent is replaced in that case.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11RepositoryCreate.gxTpr_Administratorusername)) )
            {
               AV11RepositoryCreate.gxTpr_Administratorusername = "admin";
               AV11RepositoryCreate.gxTpr_Administratoruserpassword = "admin123";
            }
            // With no connection user, the user is derived from the lowercased namespace and the
            // password is generated. For example, namespace "Sales" gives user "sales".
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11RepositoryCreate.gxTpr_Connectionusername)) )
            {
               AV11RepositoryCreate.gxTpr_Connectionusername = StringUtil.Lower( AV11RepositoryCreate.gxTpr_Namespace);
               GXt_char1 = "";
               new gamgenerateguid(context ).execute( out  GXt_char1) ;
               AV11RepositoryCreate.gxTpr_Connectionuserpassword = GXt_char1;
            }
            else if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11RepositoryCreate.gxTpr_Connectionuserpassword)) )
            {
               GXt_char1 = "";
               new gamgenerateguid(context ).execute( out  GXt_char1) ;
               AV11RepositoryCreate.gxTpr_Connectionuserpassword = GXt_char1;
            }
            // OAuth access, like the earlier flags, ends up true whatever the request held.
            if ( ! AV11RepositoryCreate.gxTpr_Allowoauthaccess )
            {
               AV11RepositoryCreate.gxTpr_Allowoauthaccess = true;
            }
            if ( ! AV11RepositoryCreate.gxTpr_Canregisterusers )
            {
               AV11RepositoryCreate.gxTpr_Canregisterusers = true;
            }
            if ( ! AV11RepositoryCreate.gxTpr_Giveanonymoussession )
            {
               AV11RepositoryCreate.gxTpr_Giveanonymoussession = false;
            }
            // This check can only fail when a caller supplied an administrator name but no
            // password, since an empty name already brought a default password.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV11RepositoryCreate.gxTpr_Administratoruserpassword)) )
            {
               AV15Error = new SdtErrorSDT(context);
               AV15Error.gxTpr_Code = 64;
               AV15Error.gxTpr_Message = "Administrator User password is required.";
               AV20Errors.Add(AV15Error, 0);
               cleanup();
               if ( true ) return;
            }
            else
            {
               // The namespace starts out invalid only when reuse of an existing namespace is not
               // allowed. When reuse is allowed, nothing in the loop below sets this flag to true.
               AV14InvalidNamespace = ! AV11RepositoryCreate.gxTpr_Allowuseexistingnamespace;
               AV16isSharedNameSpace = false;
               GXt_objcol_SdtConnection1 = AV7ConnectionCollection;
               // Loads the connections from the connection file. Their names, users and passwords
               // are what prove access to a repository that already uses this namespace.
               new gamgetfileconnectiongam(context ).execute( out  GXt_objcol_SdtConnection1) ;
               AV7ConnectionCollection = GXt_objcol_SdtConnection1;
               // Stays 0 unless cursor 0 returns at least one repository row for the namespace.
               AV43GXLvl60 = 0;
               /* Using cursor P00DR2 */
               pr_default.execute(0, new Object[] {AV11RepositoryCreate.gxTpr_Namespace});
               while ( (pr_default.getStatus(0) != 101) )
               {
                  A1RepId = P00DR2_A1RepId[0];
                  A438RepNameSpace = P00DR2_A438RepNameSpace[0];
                  A225RepDsc = P00DR2_A225RepDsc[0];
                  n225RepDsc = P00DR2_n225RepDsc[0];
                  A404RepCreDate = P00DR2_A404RepCreDate[0];
                  A200RepVer = P00DR2_A200RepVer[0];
                  A201RepUpg = P00DR2_A201RepUpg[0];
                  AV43GXLvl60 = 1;
                  AV16isSharedNameSpace = true;
                  // Connections are verified only when reuse is not allowed. Example: a namespace
                  // already in use, reuse disallowed, and a file with two connections where the
                  // second password matches; the flag clears and creation continues in the shared
                  // namespace.
                  if ( ! AV11RepositoryCreate.gxTpr_Allowuseexistingnamespace )
                  {
                     // With an empty connection file, the break leaves the row loop at the first
                     // matching repository, so the flag stays true and the run ends with error
                     // 170.
                     if ( AV7ConnectionCollection.Count == 0 )
                     {
                        if (true) break;
                     }
                     // Derives the key of the existing repository from its stored version and
                     // upgrade values. This key decrypts that repository's stored connection
                     // password below.
                     new gamreturnrepositorykey(context ).execute( "", A200RepVer, "", A201RepUpg, out  AV24RepKey) ;
                     AV46GXV1 = 1;
                     while ( AV46GXV1 <= AV7ConnectionCollection.Count )
                     {
                        AV16Connection = ((SdtConnection)AV7ConnectionCollection.Item(AV46GXV1));
                        // The error list is cleared on every connection pass, so nothing added
                        // earlier in the run survives this loop.
                        AV20Errors.Clear();
                        /* Using cursor P00DR3 */
                        pr_default.execute(1, new Object[] {A1RepId, AV16Connection.gxTpr_Name, AV16Connection.gxTpr_Username});
                        while ( (pr_default.getStatus(1) != 101) )
                        {
                           A307RepConUser = P00DR3_A307RepConUser[0];
                           A261RepConName = P00DR3_A261RepConName[0];
                           A264RepConKey = P00DR3_A264RepConKey[0];
                           A290RepConPwd = P00DR3_A290RepConPwd[0];
                           // Compares the stored password, decrypted with the repository key, with
                           // the file password, decrypted with the stored connection key. One
                           // match on any row or connection is enough, because the flag is never
                           // set back to true.
                           if ( StringUtil.StrCmp( Crypto.Decrypt64( A290RepConPwd, AV24RepKey), Crypto.Decrypt64( AV16Connection.gxTpr_Userpassword, A264RepConKey)) == 0 )
                           {
                              AV14InvalidNamespace = false;
                           }
                           /* Exiting from a For First loop. */
                           if (true) break;
                        }
                        // Cursor 1 is closed after each connection so it can be executed again for
                        // the next file entry.
                        pr_default.close(1);
                        AV46GXV1 = (int)(AV46GXV1+1);
                     }
                  }
                  pr_default.readNext(0);
               }
               pr_default.close(0);
               // No repository uses the namespace, so it is free whatever the reuse setting.
               if ( AV43GXLvl60 == 0 )
               {
                  AV14InvalidNamespace = false;
               }
               // Error 170 formats its message with the namespace as the first argument. All
               // remaining arguments are empty.
               if ( AV14InvalidNamespace )
               {
                  AV15Error = new SdtErrorSDT(context);
                  AV15Error.gxTpr_Code = 170;
                  AV15Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code), AV11RepositoryCreate.gxTpr_Namespace, "", "", "", "", "", "", "", "");
                  AV20Errors.Add(AV15Error, 0);
                  AV9isOK = false;
                  cleanup();
                  if ( true ) return;
               }
               else
               {
                  // In a shared namespace the administrator may already exist. Cursor 2 looks for
                  // a user with that namespace, the local authentication type and the
                  // administrator name.
                  if ( AV16isSharedNameSpace )
                  {
                     /* Using cursor P00DR4 */
                     pr_default.execute(2, new Object[] {AV11RepositoryCreate.gxTpr_Namespace, AV19DefAutTypeName, AV11RepositoryCreate.gxTpr_Administratorusername});
                     while ( (pr_default.getStatus(2) != 101) )
                     {
                        A40UserName = P00DR4_A40UserName[0];
                        A358UserAutTypeName = P00DR4_A358UserAutTypeName[0];
                        A437UserNameSpace = P00DR4_A437UserNameSpace[0];
                        A1102UserPwdEncryption = P00DR4_A1102UserPwdEncryption[0];
                        n1102UserPwdEncryption = P00DR4_n1102UserPwdEncryption[0];
                        A286UserGUID = P00DR4_A286UserGUID[0];
                        A51UserPwd = P00DR4_A51UserPwd[0];
                        // A user with an empty or null password encryption value is checked with
                        // the default algorithm. This is the same algorithm new administrators are
                        // stored with further down.
                        if ( String.IsNullOrEmpty(StringUtil.RTrim( A1102UserPwdEncryption)) || P00DR4_n1102UserPwdEncryption[0] )
                        {
                           AV45UserPwdEncription = "sh5";
                        }
                        else
                        {
                           AV45UserPwdEncription = A1102UserPwdEncryption;
                        }
                        GXt_char1 = AV25UserPwd;
                        // The hash input is the trimmed user GUID followed by the trimmed
                        // password. For example, GUID "g1" and password "pw" are hashed as "g1pw"
                        // with the user's algorithm.
                        new gamhash(context ).execute( AV45UserPwdEncription,  StringUtil.Trim( A286UserGUID)+ StringUtil.Trim( AV11RepositoryCreate.gxTpr_Administratoruserpassword), out  GXt_char1) ;
                        AV25UserPwd = GXt_char1;
                        // On a match, the existing user becomes this repository's administrator
                        // and no new user is created later. A mismatch stops the run with error
                        // 49.
                        if ( StringUtil.StrCmp( StringUtil.Trim( A51UserPwd), StringUtil.Trim( AV25UserPwd)) == 0 )
                        {
                           AV10AdminUserGUID = A286UserGUID;
                           AV17AdminAlreadyExist = true;
                        }
                        else
                        {
                           AV15Error = new SdtErrorSDT(context);
                           AV15Error.gxTpr_Code = 49;
                           AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                           AV20Errors.Add(AV15Error, 0);
                           AV9isOK = false;
                           // Cursor 2 is closed here because this return skips the close after the
                           // loop.
                           pr_default.close(2);
                           cleanup();
                           if ( true ) return;
                        }
                        pr_default.readNext(2);
                     }
                     pr_default.close(2);
                  }
                  // The new repository id comes from the identificator generator for "Repository".
                  // The current timestamp is passed by reference, and the long result is narrowed
                  // to int.
                  GXt_int2 = AV29RepId;
                  new gamreturnidentificator(context ).execute( AV29RepId, "Repository", ref  AV26Now, out  GXt_int2) ;
                  AV29RepId = (int)(GXt_int2);
                  // The version and upgrade values are stored in the row and also feed the
                  // repository key derived after the insert.
                  new gamgeneraterepositoryversion(context ).execute( out  AV23Ver, out  AV21Upg) ;
                  // The row mixes request values with fixed defaults. Only the GUID, name,
                  // description, namespace, OAuth access, registration and anonymous session flags
                  // come from the request; the rest are set to constants here.
                  A1RepId = AV29RepId;
                  A285RepGUID = AV11RepositoryCreate.gxTpr_Guid;
                  A200RepVer = AV23Ver;
                  A201RepUpg = AV21Upg;
                  A446RepName = AV11RepositoryCreate.gxTpr_Name;
                  A225RepDsc = AV11RepositoryCreate.gxTpr_Description;
                  // The n-prefixed flags mark the description and default authentication type as
                  // non-null for the insert.
                  n225RepDsc = false;
                  A438RepNameSpace = AV11RepositoryCreate.gxTpr_Namespace;
                  A202RepDefAutTypeName = AV19DefAutTypeName;
                  n202RepDefAutTypeName = false;
                  A993RepUserIdentification = "namema";
                  A738RepUserEmailUnique = true;
                  A908RepAllowOauthAccess = AV11RepositoryCreate.gxTpr_Allowoauthaccess;
                  A206RepGenAud = "None";
                  A282RepGenSesSta = "Minimum";
                  A204RepUserActType = "A";
                  A308RepUserRemMeType = "Auth";
                  A280RepUserRemMeTimeOut = 0;
                  A284RepUserChrMinLog = 1;
                  A547RepUserAttLogLockUser = 0;
                  A723RepUserTimeToUnblock = 10;
                  A548RepUserAttLogLockSession = 0;
                  A288RepCanRegUser = AV11RepositoryCreate.gxTpr_Canregisterusers;
                  A309RepGiveAnoSes = AV11RepositoryCreate.gxTpr_Giveanonymoussession;
                  A520RepUserReqEmail = true;
                  A519RepUserReqPwd = true;
                  A205RepUserActTimeOut = 36;
                  A404RepCreDate = AV26Now;
                  // Creation and update users are both the administrator GUID, whether it was
                  // newly generated or taken from the matched existing user.
                  A405RepCreUser = AV10AdminUserGUID;
                  A406RepUpdDate = AV26Now;
                  A407RepUpdUser = AV10AdminUserGUID;
                  A501RepUserRecPwdKeyTimeOut = 120;
                  A521RepUserReqFirstName = false;
                  A522RepUserReqLastName = false;
                  A523RepUserReqBir = false;
                  A524RepUserReqGen = false;
                  A525RepUserReqPhone = false;
                  A526RepUserReqAddress = false;
                  A527RepUserReqCity = false;
                  A528RepUserReqState = false;
                  A529RepUserReqCountry = false;
                  A530RepUserReqPostCode = false;
                  A531RepUserReqLng = false;
                  A532RepUserReqTimeZone = false;
                  A533RepUserReqPhoto = false;
                  A994RepKeepSesOnlyOriIP = false;
                  A1038RepUserSessionCacheTimeout = 60;
                  // Cursor 3 inserts the repository row. The order of this value array must match
                  // the parameter order that cursor expects, and the null flags sit just before
                  // the values they qualify.
                  pr_default.execute(3, new Object[] {A1RepId, A200RepVer, A201RepUpg, n202RepDefAutTypeName, A202RepDefAutTypeName, A204RepUserActType, A205RepUserActTimeOut, A206RepGenAud, A280RepUserRemMeTimeOut, A282RepGenSesSta, A284RepUserChrMinLog, A285RepGUID, A288RepCanRegUser, A308RepUserRemMeType, A309RepGiveAnoSes, A404RepCreDate, A405RepCreUser, A406RepUpdDate, A407RepUpdUser, A438RepNameSpace, A501RepUserRecPwdKeyTimeOut, A519RepUserReqPwd, A520RepUserReqEmail, A521RepUserReqFirstName, A522RepUserReqLastName, A523RepUserReqBir, A524RepUserReqGen, A525RepUserReqPhone, A526RepUserReqAddress, A527RepUserReqCity, A528RepUserReqState, A529RepUserReqCountry, A530RepUserReqPostCode, A531RepUserReqLng, A532RepUserReqTimeZone, A533RepUserReqPhoto, A547RepUserAttLogLockUser, A548RepUserAttLogLockSession, n225RepDsc, A225RepDsc, A723RepUserTimeToUnblock, A446RepName, A738RepUserEmailUnique, A908RepAllowOauthAccess, A993RepUserIdentification, A994RepKeepSesOnlyOriIP, A1038RepUserSessionCacheTimeout});
                  pr_default.close(3);
                  // The Repository cache entry is marked as updated before the insert status is
                  // checked, so this happens on failure too.
                  dsDefault.SmartCacheProvider.SetUpdated("Repository") ;
                  // Status 1 from the insert is handled as failure. The run records error 115 and
                  // ends before any dependent record is saved.
                  if ( (pr_default.getStatus(3) == 1) )
                  {
                     context.Gx_err = 1;
                     Gx_emsg = context.GetMessage( "GXM_noupdate", "");
                     AV15Error = new SdtErrorSDT(context);
                     AV15Error.gxTpr_Code = 115;
                     AV15Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV15Error.gxTpr_Code);
                     AV20Errors.Add(AV15Error, 0);
                     cleanup();
                     if ( true ) return;
                  }
                  else
                  {
                     context.Gx_err = 0;
                     Gx_emsg = "";
                     // The key for the new repository is derived from the newly generated version
                     // and upgrade values. It encrypts the connection password and is returned as
                     // the result's encryption key.
                     new gamreturnrepositorykey(context ).execute( "", AV23Ver, "", AV21Upg, out  AV24RepKey) ;
                     // The cache record is looked up by the new GUID. Later calls use it to
                     // generate the application client id and secret.
                     AV39CacheRepository.gxTpr_Guid = AV11RepositoryCreate.gxTpr_Guid;
                     // This call's error list replaces AV20Errors. The list is next checked after
                     // the anonymous user call, which replaces it again.
                     new gamapirepositorycache(context ).execute( "RLO", ref  AV39CacheRepository, out  AV20Errors) ;
                     AV33RepositoryConnectionBC = new SdtRepositoryConnection(context);
                     AV33RepositoryConnectionBC.gxTpr_Repid = AV29RepId;
                     AV33RepositoryConnectionBC.gxTpr_Repconuser = AV11RepositoryCreate.gxTpr_Connectionusername;
                     // The connection key is a new key from Crypto, but the password itself is
                     // encrypted with the repository key. The namespace check above decrypts
                     // stored passwords in the same way.
                     AV33RepositoryConnectionBC.gxTpr_Repconkey = Crypto.GetEncryptionKey( );
                     AV33RepositoryConnectionBC.gxTpr_Repconpwd = Crypto.Encrypt64( AV11RepositoryCreate.gxTpr_Connectionuserpassword, AV24RepKey);
                     AV33RepositoryConnectionBC.gxTpr_Repconname = AV11RepositoryCreate.gxTpr_Name;
                     AV33RepositoryConnectionBC.gxTpr_Repconsrvspecify = false;
                     AV33RepositoryConnectionBC.gxTpr_Repconchaexpire = 600;
                     AV33RepositoryConnectionBC.gxTpr_Repconlng = " ";
                     // Every business component save below follows one pattern. On failure it
                     // records error 42, prefixed with the component name, plus the description of
                     // the first message, and stops the run.
                     AV33RepositoryConnectionBC.Save();
                     if ( AV33RepositoryConnectionBC.Fail() )
                     {
                        AV15Error = new SdtErrorSDT(context);
                        AV15Error.gxTpr_Code = 42;
                        AV15Error.gxTpr_Message = "RepositoryConnectionBC: " + ((SdtMessages_Message)AV33RepositoryConnectionBC.GetMessages().Item(1)).gxTpr_Description;
                        AV20Errors.Add(AV15Error, 0);
                        cleanup();
                        if ( true ) return;
                     }
                     else
                     {
                        // The authentication type shares its name with the default type stored on
                        // the repository row and the administrator user, which ties them together.
                        context.StatusMessage( "Creating Authentication Type ...");
                        AV30RepAutTypeBC = new SdtAuthenticationType(context);
                        AV30RepAutTypeBC.gxTpr_Repid = AV29RepId;
                        AV30RepAutTypeBC.gxTpr_Auttypename = AV19DefAutTypeName;
                        AV30RepAutTypeBC.gxTpr_Auttypetype = "GAMLocal";
                        AV30RepAutTypeBC.gxTpr_Auttypefunc = "AuthenticationAndRoles";
                        AV30RepAutTypeBC.gxTpr_Auttypeisena = true;
                        AV30RepAutTypeBC.gxTpr_Auttypedsc = AV19DefAutTypeName;
                        AV30RepAutTypeBC.Save();
                        if ( AV30RepAutTypeBC.Fail() )
                        {
                           AV15Error = new SdtErrorSDT(context);
                           AV15Error.gxTpr_Code = 42;
                           AV15Error.gxTpr_Message = "RepAutTypeBC: " + ((SdtMessages_Message)AV30RepAutTypeBC.GetMessages().Item(1)).gxTpr_Description;
                           AV20Errors.Add(AV15Error, 0);
                           cleanup();
                           if ( true ) return;
                        }
                        else
                        {
                           // Creates the repository's anonymous user and returns its GUID. Any
                           // error in the returned list stops the run.
                           new repositoryanonymoususer(context ).execute(  AV29RepId, out  AV31AnonymousUserGUID, out  AV20Errors) ;
                           if ( AV20Errors.Count > 0 )
                           {
                              cleanup();
                              if ( true ) return;
                           }
                           else
                           {
                              // When no security policy is created, the default policy id stays 0,
                              // and that 0 later leaves the repository's default policy null.
                              if ( AV13MustCreateSecurityPolicies )
                              {
                                 context.StatusMessage( "Creating Security Policy ...");
                                 AV36SecurityPolicyBC = new SdtSecurityPolicy(context);
                                 AV36SecurityPolicyBC.gxTpr_Repid = AV29RepId;
                                 AV36SecurityPolicyBC.gxTpr_Secpolname = "Default Security Policy";
                                 AV36SecurityPolicyBC.gxTpr_Secpolminlenpwd = 1;
                                 AV36SecurityPolicyBC.gxTpr_Secpolperchgpwd = 0;
                                 AV36SecurityPolicyBC.gxTpr_Secpolsestimeout = 0;
                                 AV36SecurityPolicyBC.gxTpr_Secpoloauthtokenexpire = 0;
                                 AV36SecurityPolicyBC.Save();
                                 if ( AV36SecurityPolicyBC.Fail() )
                                 {
                                    AV15Error = new SdtErrorSDT(context);
                                    AV15Error.gxTpr_Code = 42;
                                    AV15Error.gxTpr_Message = "SecurityPolicyBC: " + ((SdtMessages_Message)AV36SecurityPolicyBC.GetMessages().Item(1)).gxTpr_Description;
                                    AV20Errors.Add(AV15Error, 0);
                                    cleanup();
                                    if ( true ) return;
                                 }
                                 // The id is read back after a successful save, because the
                                 // business component assigns it.
                                 AV17DefaultSecPolId = AV36SecurityPolicyBC.gxTpr_Secpolid;
                              }
                              else
                              {
                                 AV17DefaultSecPolId = 0;
                              }
                              context.StatusMessage( "Creating User Roles ...");
                              // The Unknown role is always created with a fixed GUID literal. Its
                              // id becomes the repository's default role.
                              AV35RoleBC = new SdtRole(context);
                              AV35RoleBC.gxTpr_Repid = AV29RepId;
                              AV35RoleBC.gxTpr_Rolename = "Unknown";
                              AV35RoleBC.gxTpr_Roleguid = "ee6c4c2a-909b-4701-8874-3412e3f68c98";
                              AV35RoleBC.gxTv_SdtRole_Rolesecpolid_SetNull();
                              AV35RoleBC.Save();
                              if ( AV35RoleBC.Fail() )
                              {
                                 AV15Error = new SdtErrorSDT(context);
                                 AV15Error.gxTpr_Code = 42;
                                 AV15Error.gxTpr_Message = "RoleBC: " + ((SdtMessages_Message)AV35RoleBC.GetMessages().Item(1)).gxTpr_Description;
                                 AV20Errors.Add(AV15Error, 0);
                                 cleanup();
                                 if ( true ) return;
                              }
                              else
                              {
                                 AV34UnknownRoleId = AV35RoleBC.gxTpr_Roleid;
                                 if ( AV12MustCreateRoles )
                                 {
                                    // The Administrator role reuses the administrator user's GUID
                                    // as its role GUID.
                                    AV35RoleBC = new SdtRole(context);
                                    AV35RoleBC.gxTpr_Repid = AV29RepId;
                                    AV35RoleBC.gxTpr_Rolename = "Administrator";
                                    AV35RoleBC.gxTpr_Roleguid = AV10AdminUserGUID;
                                    AV35RoleBC.gxTv_SdtRole_Rolesecpolid_SetNull();
                                    AV35RoleBC.Save();
                                    if ( AV35RoleBC.Fail() )
                                    {
                                       AV15Error = new SdtErrorSDT(context);
                                       AV15Error.gxTpr_Code = 42;
                                       AV15Error.gxTpr_Message = "RoleBC: " + ((SdtMessages_Message)AV35RoleBC.GetMessages().Item(1)).gxTpr_Description;
                                       AV20Errors.Add(AV15Error, 0);
                                       cleanup();
                                       if ( true ) return;
                                    }
                                    // When roles are created, the Administrator role is both the
                                    // default role and the administrator's main role. Otherwise
                                    // AV18DefaultRoleId is not assigned here and the admin role id
                                    // is 0.
                                    AV18DefaultRoleId = AV35RoleBC.gxTpr_Roleid;
                                    AV6AdminRoleId = AV35RoleBC.gxTpr_Roleid;
                                 }
                                 else
                                 {
                                    AV6AdminRoleId = 0;
                                 }
                                 // A new administrator user is saved only when no matching user
                                 // was found in a shared namespace.
                                 if ( ! AV17AdminAlreadyExist )
                                 {
                                    context.StatusMessage( "Creating User admin ...");
                                    AV28UserBC = new SdtUser(context);
                                    AV28UserBC.gxTpr_Userguid = AV10AdminUserGUID;
                                    AV28UserBC.gxTpr_Usernamespace = AV11RepositoryCreate.gxTpr_Namespace;
                                    AV28UserBC.gxTpr_Userauttypename = AV19DefAutTypeName;
                                    AV28UserBC.gxTpr_Username = AV11RepositoryCreate.gxTpr_Administratorusername;
                                    // The administrator name doubles as the user's email.
                                    AV28UserBC.gxTpr_Useremail = AV11RepositoryCreate.gxTpr_Administratorusername;
                                    AV28UserBC.gxTpr_Userfirstname = "Administrator";
                                    AV28UserBC.gxTpr_Userlastname = "User";
                                    AV28UserBC.gxTpr_Userisact = true;
                                    GXt_char1 = "";
                                    // The new password is hashed with a fixed algorithm over GUID
                                    // plus password, and that algorithm name is stored with the
                                    // user. Later checks, like the one above, can then repeat the
                                    // same hash.
                                    new gamhash(context ).execute( "sh5",  StringUtil.Trim( AV10AdminUserGUID)+ StringUtil.Trim( AV11RepositoryCreate.gxTpr_Administratoruserpassword), out  GXt_char1) ;
                                    AV28UserBC.gxTpr_Userpwd = GXt_char1;
                                    AV28UserBC.gxTpr_Userpwdencryption = "sh5";
                                    AV28UserBC.Save();
                                    if ( AV28UserBC.Fail() )
                                    {
                                       AV15Error = new SdtErrorSDT(context);
                                       AV15Error.gxTpr_Code = 42;
                                       AV15Error.gxTpr_Message = "UserBC: " + ((SdtMessages_Message)AV28UserBC.GetMessages().Item(1)).gxTpr_Description;
                                       AV20Errors.Add(AV15Error, 0);
                                       cleanup();
                                       if ( true ) return;
                                    }
                                 }
                                 // Links the administrator to the new repository. The security
                                 // policy is left null, and the main role is null when the admin
                                 // role id is 0.
                                 AV32UserRepositoryBC = new SdtUserRepository(context);
                                 AV32UserRepositoryBC.gxTpr_Repid = AV29RepId;
                                 AV32UserRepositoryBC.gxTpr_Userguid = AV10AdminUserGUID;
                                 AV32UserRepositoryBC.gxTv_SdtUserRepository_Userrepsecpolid_SetNull();
                                 if ( 0 == AV6AdminRoleId )
                                 {
                                    AV32UserRepositoryBC.gxTv_SdtUserRepository_Userrepmainroleid_SetNull();
                                 }
                                 else
                                 {
                                    AV32UserRepositoryBC.gxTpr_Userrepmainroleid = AV6AdminRoleId;
                                 }
                                 AV32UserRepositoryBC.Save();
                                 if ( AV32UserRepositoryBC.Fail() )
                                 {
                                    AV15Error = new SdtErrorSDT(context);
                                    AV15Error.gxTpr_Code = 42;
                                    AV15Error.gxTpr_Message = "UserRepositoryBC: " + ((SdtMessages_Message)AV32UserRepositoryBC.GetMessages().Item(1)).gxTpr_Description;
                                    AV20Errors.Add(AV15Error, 0);
                                    cleanup();
                                    if ( true ) return;
                                 }
                                 else
                                 {
                                    // Role membership is saved only when an Administrator role was
                                    // created in this run.
                                    if ( 0 != AV18DefaultRoleId )
                                    {
                                       AV5UserMemRoleBC = new SdtUserMemRole(context);
                                       AV5UserMemRoleBC.gxTpr_Repid = AV29RepId;
                                       AV5UserMemRoleBC.gxTpr_Userguid = AV10AdminUserGUID;
                                       AV5UserMemRoleBC.gxTpr_Usermemroleroleid = AV18DefaultRoleId;
                                       AV5UserMemRoleBC.Save();
                                       if ( AV5UserMemRoleBC.Fail() )
                                       {
                                          AV15Error = new SdtErrorSDT(context);
                                          AV15Error.gxTpr_Code = 42;
                                          AV15Error.gxTpr_Message = "UserMemRoleBC: " + ((SdtMessages_Message)AV5UserMemRoleBC.GetMessages().Item(1)).gxTpr_Description;
                                          AV20Errors.Add(AV15Error, 0);
                                          cleanup();
                                          if ( true ) return;
                                       }
                                    }
                                    // Reloads the row inserted by cursor 3 through its business
                                    // component. This fills in values that only exist after the
                                    // dependent saves: the anonymous user, the Unknown role as
                                    // default and the optional default policy.
                                    AV37RepositoryBC.Load(AV29RepId);
                                    AV37RepositoryBC.gxTpr_Repanouserguid = AV31AnonymousUserGUID;
                                    AV37RepositoryBC.gxTpr_Repdefroleid = AV34UnknownRoleId;
                                    if ( 0 == AV17DefaultSecPolId )
                                    {
                                       AV37RepositoryBC.gxTv_SdtRepository_Repdefsecpolid_SetNull();
                                    }
                                    else
                                    {
                                       AV37RepositoryBC.gxTpr_Repdefsecpolid = AV17DefaultSecPolId;
                                    }
                                    AV37RepositoryBC.Save();
                                    if ( AV37RepositoryBC.Fail() )
                                    {
                                       AV15Error = new SdtErrorSDT(context);
                                       AV15Error.gxTpr_Code = 42;
                                       AV15Error.gxTpr_Message = "RepositoryBC Update: " + ((SdtMessages_Message)AV37RepositoryBC.GetMessages().Item(1)).gxTpr_Description;
                                       AV20Errors.Add(AV15Error, 0);
                                       cleanup();
                                       if ( true ) return;
                                    }
                                    else
                                    {
                                       // Both stores are committed here only after every earlier
                                       // save succeeded. All failures above return before reaching
                                       // a commit in this method.
                                       pr_gam.commit( "GAMRepositoryNewInternal");
                                       pr_default.commit( "GAMRepositoryNewInternal");
                                       // The menu and application data call runs after the commit,
                                       // receives the repository id by reference and returns its
                                       // errors in AV20Errors.
                                       new datosmenuyappgam(context ).execute( ref  AV29RepId, out  AV20Errors) ;
                                       // The application is registered only when the menu step
                                       // returned no errors and the request carries an application
                                       // with a non-empty GUID.
                                       if ( AV20Errors.Count == 0 && new SdtApplicationSDT() != AV11RepositoryCreate.gxTpr_Application && ! String.IsNullOrEmpty(StringUtil.RTrim( AV11RepositoryCreate.gxTpr_Application.gxTpr_Guid)) )
                                       {
                                          AV14ApplicationBC.gxTpr_Repid = AV29RepId;
                                          AV14ApplicationBC.gxTpr_Appguid = AV11RepositoryCreate.gxTpr_Application.gxTpr_Guid;
                                          AV14ApplicationBC.gxTpr_Appver = AV11RepositoryCreate.gxTpr_Application.gxTpr_Version;
                                          AV14ApplicationBC.gxTpr_Appname = AV11RepositoryCreate.gxTpr_Application.gxTpr_Name;
                                          AV14ApplicationBC.gxTpr_Appdsc = AV11RepositoryCreate.gxTpr_Application.gxTpr_Description;
                                          // The environment, parent, base, order and type settings
                                          // are fixed values, while the descriptive fields come
                                          // from the request's application.
                                          AV14ApplicationBC.gxTpr_Appcurenvid = 1;
                                          AV14ApplicationBC.gxTpr_Appcomname = AV11RepositoryCreate.gxTpr_Application.gxTpr_Companyname;
                                          AV14ApplicationBC.gxTpr_Appcopyright = AV11RepositoryCreate.gxTpr_Application.gxTpr_Copyright;
                                          AV14ApplicationBC.gxTpr_Appaccessreqprm = AV11RepositoryCreate.gxTpr_Application.gxTpr_Accessrequirespermission;
                                          AV14ApplicationBC.gxTpr_Appretmnuoptwithoutprm = AV11RepositoryCreate.gxTpr_Application.gxTpr_Returnmenuoptionswithoutpermission;
                                          AV14ApplicationBC.gxTpr_Appparappid = 0;
                                          AV14ApplicationBC.gxTpr_Appbaseappid = 0;
                                          AV14ApplicationBC.gxTpr_Apporder = 0;
                                          AV14ApplicationBC.gxTpr_Appisbaseapplication = false;
                                          AV14ApplicationBC.gxTpr_Apptype = 1;
                                          GXt_char1 = "";
                                          GXt_dtime3 = AV26Now;
                                          // Two separate generator calls produce the client id and
                                          // the client secret. Each takes the cache record and the
                                          // timestamp by reference and keeps the timestamp it
                                          // returns.
                                          new gamgeneratetoken(context ).execute(  AV39CacheRepository, 32, ref  GXt_dtime3, out  GXt_char1) ;
                                          AV26Now = GXt_dtime3;
                                          AV14ApplicationBC.gxTpr_Appcliid = GXt_char1;
                                          GXt_char1 = "";
                                          GXt_dtime3 = AV26Now;
                                          new gamgeneratetoken(context ).execute(  AV39CacheRepository, 32, ref  GXt_dtime3, out  GXt_char1) ;
                                          AV26Now = GXt_dtime3;
                                          AV14ApplicationBC.gxTpr_Appclisecret = GXt_char1;
                                          AV14ApplicationBC.gxTpr_Appclienckey = Crypto.GetEncryptionKey( );
                                          GXt_char1 = "Insert";
                                          // Inserts the application through applicationbc in
                                          // "Insert" mode. On failure its messages are added to
                                          // AV20Errors, but the run goes on and the commit below
                                          // still runs.
                                          new applicationbc(context ).execute( ref  AV14ApplicationBC, ref  GXt_char1, ref  AV22Messages, out  AV27StatusBC) ;
                                          if ( ! AV27StatusBC )
                                          {
                                             new gamconcaterrorsmessagesbc(context ).execute( ref  AV20Errors,  AV22Messages) ;
                                          }
                                          pr_gam.commit( "GAMRepositoryNewInternal");
                                          pr_default.commit( "GAMRepositoryNewInternal");
                                       }
                                       // Builds the connection file XML for the new repository.
                                       // AV9isOK is reused for this call's status, and its errors
                                       // are added to the main list when it fails.
                                       new gamrepositoryconnectionfile(context ).execute(  AV11RepositoryCreate.gxTpr_Guid,  AV11RepositoryCreate.gxTpr_Name, out  AV40TextXML, out  AV9isOK, out  AV25Errors2) ;
                                       if ( ! AV9isOK )
                                       {
                                          new gamconcaterrors(context ).execute( ref  AV20Errors,  AV25Errors2) ;
                                       }
                                       // From here the run reports success even when the
                                       // application step or the file step added errors, so
                                       // callers need to check the error list as well.
                                       AV9isOK = true;
                                       // The result is built only on this path. Every early return
                                       // leaves the empty record created by the entry point.
                                       AV8RepositoryNew = new SdtRepositoryCreateNewSDT(context);
                                       AV8RepositoryNew.gxTpr_Id = AV29RepId;
                                       AV8RepositoryNew.gxTpr_Guid = AV11RepositoryCreate.gxTpr_Guid;
                                       AV8RepositoryNew.gxTpr_Encriptionkey = AV24RepKey;
                                       AV8RepositoryNew.gxTpr_Defaultroleid = AV18DefaultRoleId;
                                       AV8RepositoryNew.gxTpr_Defaultsecuritypolicyid = AV17DefaultSecPolId;
                                       AV8RepositoryNew.gxTpr_Anonymoususerguid = AV31AnonymousUserGUID;
                                       AV8RepositoryNew.gxTpr_Adminuserguid = AV10AdminUserGUID;
                                       AV8RepositoryNew.gxTpr_Adminroleid = AV6AdminRoleId;
                                       AV8RepositoryNew.gxTpr_Connectionfile = AV40TextXML;
                                       cleanup();
                                       if ( true ) return;
                                    }
                                 }
                              }
                           }
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Every return in executePrivate goes through here. Connections are closed only for a
      /// standalone instance, so a shared caller context stays open.
      /// </summary>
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

      /// <summary>
      /// Resets the working state and builds the data store providers. For each cursor, pr_default
      /// is given the one-element arrays that are filled with the current row on every read.
      /// </summary>
      public override void initialize( )
      {
         AV19DefAutTypeName = "";
         AV10AdminUserGUID = "";
         // The timestamp stays at its minimum value until executePrivate reads the clock.
         AV26Now = (DateTime)(DateTime.MinValue);
         AV15Error = new SdtErrorSDT(context);
         AV7ConnectionCollection = new GXBaseCollection<SdtConnection>( context, "Connection", "");
         GXt_objcol_SdtConnection1 = new GXBaseCollection<SdtConnection>( context, "Connection", "");
         scmdbuf = "";
         P00DR2_A1RepId = new int[1] ;
         P00DR2_A438RepNameSpace = new string[] {""} ;
         P00DR2_A225RepDsc = new string[] {""} ;
         P00DR2_n225RepDsc = new bool[] {false} ;
         P00DR2_A404RepCreDate = new DateTime[] {DateTime.MinValue} ;
         P00DR2_A200RepVer = new string[] {""} ;
         P00DR2_A201RepUpg = new string[] {""} ;
         A438RepNameSpace = "";
         A225RepDsc = "";
         A404RepCreDate = (DateTime)(DateTime.MinValue);
         A200RepVer = "";
         A201RepUpg = "";
         AV24RepKey = "";
         AV16Connection = new SdtConnection(context);
         P00DR3_A1RepId = new int[1] ;
         P00DR3_A307RepConUser = new string[] {""} ;
         P00DR3_A261RepConName = new string[] {""} ;
         P00DR3_A264RepConKey = new string[] {""} ;
         P00DR3_A290RepConPwd = new string[] {""} ;
         A307RepConUser = "";
         A261RepConName = "";
         A264RepConKey = "";
         A290RepConPwd = "";
         P00DR4_A40UserName = new string[] {""} ;
         P00DR4_A358UserAutTypeName = new string[] {""} ;
         P00DR4_A437UserNameSpace = new string[] {""} ;
         P00DR4_A1102UserPwdEncryption = new string[] {""} ;
         P00DR4_n1102UserPwdEncryption = new bool[] {false} ;
         P00DR4_A286UserGUID = new string[] {""} ;
         P00DR4_A51UserPwd = new string[] {""} ;
         A40UserName = "";
         A358UserAutTypeName = "";
         A437UserNameSpace = "";
         A1102UserPwdEncryption = "";
         A286UserGUID = "";
         A51UserPwd = "";
         AV45UserPwdEncription = "";
         AV25UserPwd = "";
         AV23Ver = "";
         AV21Upg = "";
         A285RepGUID = "";
         A446RepName = "";
         A202RepDefAutTypeName = "";
         A993RepUserIdentification = "";
         A206RepGenAud = "";
         A282RepGenSesSta = "";
         A204RepUserActType = "";
         A308RepUserRemMeType = "";
         A405RepCreUser = "";
         A406RepUpdDate = (DateTime)(DateTime.MinValue);
         A407RepUpdUser = "";
         Gx_emsg = "";
         AV39CacheRepository = new SdtCacheRepository(context);
         AV33RepositoryConnectionBC = new SdtRepositoryConnection(context);
         AV30RepAutTypeBC = new SdtAuthenticationType(context);
         AV31AnonymousUserGUID = "";
         AV36SecurityPolicyBC = new SdtSecurityPolicy(context);
         AV35RoleBC = new SdtRole(context);
         AV28UserBC = new SdtUser(context);
         AV32UserRepositoryBC = new SdtUserRepository(context);
         AV5UserMemRoleBC = new SdtUserMemRole(context);
         AV37RepositoryBC = new SdtRepository(context);
         AV14ApplicationBC = new SdtApplication(context);
         GXt_dtime3 = (DateTime)(DateTime.MinValue);
         GXt_char1 = "";
         AV22Messages = new GXBaseCollection<SdtMessages_Message>( context, "Messages.Message", "GeneXus");
         AV40TextXML = "";
         AV25Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         // The GAM provider has no cursors. It is used only for the commits.
         pr_gam = new DataStoreProvider(context, new gamrepositorynewinternal__gam(),
            new Object[][] {
            }
         );
         // Buffer groups are listed by cursor number: 0 is the namespace query, 1 the connection
         // lookup, 2 the administrator lookup, and 3, the insert, has no output.
         pr_default = new DataStoreProvider(context, new gamrepositorynewinternal__default(),
            new Object[][] {
                new Object[] {
               P00DR2_A1RepId, P00DR2_A438RepNameSpace, P00DR2_A225RepDsc, P00DR2_n225RepDsc, P00DR2_A404RepCreDate, P00DR2_A200RepVer, P00DR2_A201RepUpg
               }
               , new Object[] {
               P00DR3_A1RepId, P00DR3_A307RepConUser, P00DR3_A261RepConName, P00DR3_A264RepConKey, P00DR3_A290RepConPwd
               }
               , new Object[] {
               P00DR4_A40UserName, P00DR4_A358UserAutTypeName, P00DR4_A437UserNameSpace, P00DR4_A1102UserPwdEncryption, P00DR4_n1102UserPwdEncryption, P00DR4_A286UserGUID, P00DR4_A51UserPwd
               }
               , new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// Set to 1 when the namespace query returns any row; a value of 0 after the loop means the
      /// namespace is unused.
      /// </summary>
      private short AV43GXLvl60 ;
      private short A280RepUserRemMeTimeOut ;
      private short A284RepUserChrMinLog ;
      private short A547RepUserAttLogLockUser ;
      private short A723RepUserTimeToUnblock ;
      private short A548RepUserAttLogLockSession ;
      private short A205RepUserActTimeOut ;
      private short A501RepUserRecPwdKeyTimeOut ;
      private short A1038RepUserSessionCacheTimeout ;
      private int A1RepId ;
      /// <summary>
      /// One-based index into the connection collection, which Item reads from position 1.
      /// </summary>
      private int AV46GXV1 ;
      /// <summary>
      /// The id of the new repository, used as the key for every dependent record and returned in
      /// the result.
      /// </summary>
      private int AV29RepId ;
      private int GX_INS30 ;
      /// <summary>
      /// The default security policy id; 0 means none was created and is stored as null on the
      /// repository.
      /// </summary>
      private int AV17DefaultSecPolId ;
      private long GXt_int2 ;
      private long AV34UnknownRoleId ;
      /// <summary>
      /// Nonzero only when an Administrator role was created; it controls whether a role membership
      /// is saved.
      /// </summary>
      private long AV18DefaultRoleId ;
      /// <summary>
      /// The administrator's main role; 0 makes the user-repository link store a null main role.
      /// </summary>
      private long AV6AdminRoleId ;
      private string AV19DefAutTypeName ;
      /// <summary>
      /// Either the generated GUID or, in a shared namespace, the GUID of the matching existing
      /// user; it is used for the user, the role GUID, the links and the audit columns.
      /// </summary>
      private string AV10AdminUserGUID ;
      private string scmdbuf ;
      private string A438RepNameSpace ;
      private string A225RepDsc ;
      private string A200RepVer ;
      private string A201RepUpg ;
      /// <summary>
      /// First the key of an existing repository during the namespace check, then the key of the
      /// new repository used for encryption and the result.
      /// </summary>
      private string AV24RepKey ;
      private string A307RepConUser ;
      private string A261RepConName ;
      private string A264RepConKey ;
      private string A290RepConPwd ;
      private string A358UserAutTypeName ;
      private string A437UserNameSpace ;
      private string A1102UserPwdEncryption ;
      private string A286UserGUID ;
      private string A51UserPwd ;
      private string AV45UserPwdEncription ;
      private string AV25UserPwd ;
      private string AV23Ver ;
      private string AV21Upg ;
      private string A285RepGUID ;
      private string A446RepName ;
      private string A202RepDefAutTypeName ;
      private string A993RepUserIdentification ;
      private string A206RepGenAud ;
      private string A282RepGenSesSta ;
      private string A204RepUserActType ;
      private string A308RepUserRemMeType ;
      private string Gx_emsg ;
      private string AV31AnonymousUserGUID ;
      private string GXt_char1 ;
      private string AV40TextXML ;
      private DateTime AV26Now ;
      private DateTime A404RepCreDate ;
      private DateTime A406RepUpdDate ;
      private DateTime GXt_dtime3 ;
      private bool AV12MustCreateRoles ;
      private bool AV13MustCreateSecurityPolicies ;
      private bool AV9isOK ;
      /// <summary>
      /// True when an existing user in a shared namespace passed the password check, which skips
      /// creating a new administrator.
      /// </summary>
      private bool AV17AdminAlreadyExist ;
      /// <summary>
      /// True blocks creation with error 170; it can only clear through a matching connection
      /// password or a namespace that has no rows.
      /// </summary>
      private bool AV14InvalidNamespace ;
      /// <summary>
      /// True when any repository already uses the namespace, which triggers the existing
      /// administrator lookup.
      /// </summary>
      private bool AV16isSharedNameSpace ;
      private bool n225RepDsc ;
      private bool n1102UserPwdEncryption ;
      private bool n202RepDefAutTypeName ;
      private bool A738RepUserEmailUnique ;
      private bool A908RepAllowOauthAccess ;
      private bool A288RepCanRegUser ;
      private bool A309RepGiveAnoSes ;
      private bool A520RepUserReqEmail ;
      private bool A519RepUserReqPwd ;
      private bool A521RepUserReqFirstName ;
      private bool A522RepUserReqLastName ;
      private bool A523RepUserReqBir ;
      private bool A524RepUserReqGen ;
      private bool A525RepUserReqPhone ;
      private bool A526RepUserReqAddress ;
      private bool A527RepUserReqCity ;
      private bool A528RepUserReqState ;
      private bool A529RepUserReqCountry ;
      private bool A530RepUserReqPostCode ;
      private bool A531RepUserReqLng ;
      private bool A532RepUserReqTimeZone ;
      private bool A533RepUserReqPhoto ;
      private bool A994RepKeepSesOnlyOriIP ;
      private bool AV27StatusBC ;
      private string A40UserName ;
      private string A405RepCreUser ;
      private string A407RepUpdUser ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Single-row buffers for cursor 0; each read overwrites element 0, which the loop then
      /// copies into the A-prefixed fields.
      /// </summary>
      private int[] P00DR2_A1RepId ;
      private string[] P00DR2_A438RepNameSpace ;
      private string[] P00DR2_A225RepDsc ;
      private bool[] P00DR2_n225RepDsc ;
      private DateTime[] P00DR2_A404RepCreDate ;
      private string[] P00DR2_A200RepVer ;
      private string[] P00DR2_A201RepUpg ;
      private int[] P00DR3_A1RepId ;
      private string[] P00DR3_A307RepConUser ;
      private string[] P00DR3_A261RepConName ;
      private string[] P00DR3_A264RepConKey ;
      private string[] P00DR3_A290RepConPwd ;
      private string[] P00DR4_A40UserName ;
      private string[] P00DR4_A358UserAutTypeName ;
      private string[] P00DR4_A437UserNameSpace ;
      private string[] P00DR4_A1102UserPwdEncryption ;
      private bool[] P00DR4_n1102UserPwdEncryption ;
      private string[] P00DR4_A286UserGUID ;
      private string[] P00DR4_A51UserPwd ;
      private IDataStoreProvider pr_gam ;
      private SdtRepositoryCreateNewSDT aP3_RepositoryNew ;
      private bool aP4_isOK ;
      private GXBaseCollection<SdtErrorSDT> aP5_Errors ;
      private GXBaseCollection<SdtMessages_Message> AV22Messages ;
      private GXBaseCollection<SdtConnection> AV7ConnectionCollection ;
      private GXBaseCollection<SdtConnection> GXt_objcol_SdtConnection1 ;
      /// <summary>
      /// The main error list returned to callers; the cache, anonymous user and menu calls replace
      /// it with their own lists.
      /// </summary>
      private GXBaseCollection<SdtErrorSDT> AV20Errors ;
      private GXBaseCollection<SdtErrorSDT> AV25Errors2 ;
      private SdtApplication AV14ApplicationBC ;
      private SdtCacheRepository AV39CacheRepository ;
      private SdtConnection AV16Connection ;
      private SdtErrorSDT AV15Error ;
      private SdtAuthenticationType AV30RepAutTypeBC ;
      private SdtRepository AV37RepositoryBC ;
      private SdtRepositoryConnection AV33RepositoryConnectionBC ;
      private SdtRepositoryCreateSDT AV11RepositoryCreate ;
      private SdtRepositoryCreateNewSDT AV8RepositoryNew ;
      private SdtRole AV35RoleBC ;
      private SdtSecurityPolicy AV36SecurityPolicyBC ;
      private SdtUser AV28UserBC ;
      private SdtUserMemRole AV5UserMemRoleBC ;
      private SdtUserRepository AV32UserRepositoryBC ;
   }

}
