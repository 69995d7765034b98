/*
 * Looks up a GAM user by authentication type and login name, and returns the user record plus a
 * collection of errors. execute stores the arguments, initialize resets every field and builds the
 * data store provider, and executePrivate does the work. It loads the cached repository settings,
 * lower-cases and trims both inputs, and reads the first matching row from the GAM store's User
 * table. Only rows that are not deleted, not devices and not the anonymous user can match. A found
 * GUID is passed to gamgetuserdata; a missing one adds error 7, and blank inputs add error 60.
 * usergetbylogin__default builds the WHERE clause from the repository's namespace and
 * user-identification mode, and copies the result columns into the procedure's one-row buffers.
 */
using System;
using System.Text;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.Engine;
using GeneXus.Db;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web.Http;
using System.Threading;
using GeneXus.Metadata;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Programs.genexussecuritycommon;
namespace GeneXus.Security.API {
   /// <summary>
   /// Keeps all per-call state in fields, so one instance serves one run: the execute methods fill
   /// the inputs, initialize clears everything else, and executePrivate reads and writes the fields
   /// before cleanup ends the run.
   /// </summary>
   public class usergetbylogin : GXProcedure
   {
      /// <summary>
      /// Builds its own context and loads the data stores, for a run that owns its connections.
      /// </summary>
      public usergetbylogin( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Default");
         // With IsMain true, cleanup closes the context's connections; the constructor that takes
         // a context leaves it false, so a caller's shared connections stay open.
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Reuses the caller's context, so this run shares its connections and settings.
      /// </summary>
      public usergetbylogin( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// initialize creates User and Errors again after they are assigned here, and executePrivate
      /// may replace both with new instances, so the out values are read only after the run
      /// finishes.
      /// </summary>
      public void execute( string aP0_AutTypeName ,
                           string aP1_Name ,
                           out SdtUserSDT aP2_User ,
                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         this.AV21AutTypeName = aP0_AutTypeName;
         this.AV22Name = aP1_Name;
         this.AV18User = new SdtUserSDT(context) ;
         this.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         initialize();
         executePrivate();
         aP2_User=this.AV18User;
         aP3_Errors=this.AV13Errors;
      }

      /// <summary>
      /// Returns the error collection as the result and passes the user back through the out
      /// parameter.
      /// </summary>
      public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_AutTypeName ,
                                                       string aP1_Name ,
                                                       out SdtUserSDT aP2_User )
      {
         execute(aP0_AutTypeName, aP1_Name, out aP2_User, out aP3_Errors);
         return AV13Errors ;
      }

      /// <summary>
      /// Runs a separate, freshly built instance on a thread pool thread and returns without
      /// waiting for it.
      /// </summary>
      public void executeSubmit( string aP0_AutTypeName ,
                                 string aP1_Name ,
                                 out SdtUserSDT aP2_User ,
                                 out GXBaseCollection<SdtErrorSDT> aP3_Errors )
      {
         usergetbylogin objusergetbylogin;
         objusergetbylogin = new usergetbylogin();
         objusergetbylogin.AV21AutTypeName = aP0_AutTypeName;
         objusergetbylogin.AV22Name = aP1_Name;
         objusergetbylogin.AV18User = new SdtUserSDT(context) ;
         objusergetbylogin.AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         // Sets up the new instance's own context from the caller's context before the queued run
         // starts.
         objusergetbylogin.context.SetSubmitInitialConfig(context);
         objusergetbylogin.initialize();
         // The new instance is the state object that executePrivateCatch casts back and runs. The
         // callback is wrapped with PropagateCulture before it is queued.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objusergetbylogin);
         aP2_User=this.AV18User;
         aP3_Errors=this.AV13Errors;
      }

      /// <summary>
      /// Logs the failure and does not rethrow it, so a background run's exception does not end
      /// the process.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((usergetbylogin)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         // Loads the repository settings and cache connection, and replaces AV13Errors with the
         // errors this call returns. Any error ends the run here, and cleanup still runs so a main
         // instance closes its connections.
         new gamgetrepositoryconnection(context ).execute( ref  AV11CacheRepository, out  AV10CacheConnectionCli, out  AV13Errors) ;
         if ( AV13Errors.Count > 0 )
         {
            cleanup();
            return  ;
         }
         // Each tracing block writes status messages only while the repository's Enabletracing is
         // above zero.
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+UserGetByLogin ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+AV21AutTypeName);
            context.StatusMessage( "GAMTrace-Parm1:"+AV22Name);
            context.StatusMessage( "GAMTrace-&CacheRepository:"+AV11CacheRepository.ToJSonString(false, true));
         }
         // RTrim before the emptiness test makes an all-space value count as empty, so the
         // repository default is used. For example, "" becomes the default type name trimmed and
         // lower-cased, while " Local " becomes "local".
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV21AutTypeName)) )
         {
            AV19UserAutTypeName = StringUtil.Trim( StringUtil.Lower( AV11CacheRepository.gxTpr_Defaultauthenticationtypename));
         }
         else
         {
            AV19UserAutTypeName = StringUtil.Trim( StringUtil.Lower( AV21AutTypeName));
         }
         AV17UserName = StringUtil.Trim( StringUtil.Lower( AV22Name));
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&UserAutTypeName:"+AV19UserAutTypeName+context.GetMessage( "   &UserName:", "")+AV17UserName);
         }
         // Both normalized values must be non-blank; otherwise no query runs and error 60 is
         // added.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV19UserAutTypeName)) && ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17UserName)) ) )
         {
            // Copies the values into the variables that are bound as query parameters.
            AV26Userlogin_1_cacherepository = AV11CacheRepository;
            AV27Userlogin_2_auttypename = AV19UserAutTypeName;
            AV28Userlogin_3_username = AV17UserName;
            // Result of gamisemailregexp for the login. The query uses it only in "namema" mode,
            // to choose between the e-mail and the name column.
            AV29Udparg4 = new gamisemailregexp(context).executeUdp(  AV28Userlogin_3_username);
            AV29Udparg4 = new gamisemailregexp(context).executeUdp(  AV28Userlogin_3_username);
            // The constraint values are passed by position and cast back in the same order by
            // getDynamicStatement, which hands them on to conditional_P00552. The A-prefixed row
            // fields are included, but the generated SQL does not use them.
            pr_default.dynParam(0, new Object[]{ new Object[]{
                                                 AV26Userlogin_1_cacherepository.gxTpr_Namespace ,
                                                 AV26Userlogin_1_cacherepository.gxTpr_Useridentification ,
                                                 AV29Udparg4 ,
                                                 A437UserNameSpace ,
                                                 A40UserName ,
                                                 AV28Userlogin_3_username ,
                                                 A41UserEMail ,
                                                 A358UserAutTypeName ,
                                                 AV27Userlogin_2_auttypename ,
                                                 A1040UserIsDevice ,
                                                 A39UserIsDlt ,
                                                 A286UserGUID ,
                                                 AV26Userlogin_1_cacherepository.gxTpr_Anonymoususerguid } ,
                                                 new int[]{
                                                 10, 10, 10
                                                 }
            });
            /* Using cursor P00552 */
            pr_default.execute(0, new Object[] {AV27Userlogin_2_auttypename, AV26Userlogin_1_cacherepository.gxTpr_Anonymoususerguid, AV26Userlogin_1_cacherepository.gxTpr_Namespace, AV28Userlogin_3_username, AV28Userlogin_3_username, AV28Userlogin_3_username, AV28Userlogin_3_username});
            // The body breaks after copying the first row, so at most one row is read, and the
            // query's ORDER BY decides which one. If the body never runs, AV15UserGUID keeps the
            // empty string from initialize.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A286UserGUID = P00552_A286UserGUID[0];
               A39UserIsDlt = P00552_A39UserIsDlt[0];
               A1040UserIsDevice = P00552_A1040UserIsDevice[0];
               A41UserEMail = P00552_A41UserEMail[0];
               A40UserName = P00552_A40UserName[0];
               A358UserAutTypeName = P00552_A358UserAutTypeName[0];
               A437UserNameSpace = P00552_A437UserNameSpace[0];
               AV15UserGUID = A286UserGUID;
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            // Closes cursor 0 whether the loop ended by break or by status.
            pr_default.close(0);
            if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
            {
               context.StatusMessage( "GAMTrace-UserGUID:"+AV15UserGUID);
            }
            // A non-blank GUID means a match. gamgetuserdata fills AV18User, restricted to the
            // same namespace, and may replace AV13Errors.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15UserGUID)) )
            {
               AV20GAMGetUserDataValid_SDT.gxTpr_Issamenamespace = true;
               new gamgetuserdata(context ).execute( AV11CacheRepository,  AV15UserGUID,  AV20GAMGetUserDataValid_SDT, ref  AV18User, out  AV13Errors) ;
            }
            else
            {
               // No matching row: the user is reset to an empty record and error 7 is appended,
               // with its message taken from the GAM error domain.
               AV18User = new SdtUserSDT(context);
               AV12Error = new SdtErrorSDT(context);
               AV12Error.gxTpr_Code = 7;
               AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
               AV13Errors.Add(AV12Error, 0);
            }
         }
         else
         {
            // Blank type or login: error 60 is added and the user stays the empty record created
            // by initialize.
            AV12Error = new SdtErrorSDT(context);
            AV12Error.gxTpr_Code = 60;
            AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
            AV13Errors.Add(AV12Error, 0);
         }
         if ( AV11CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-&User:"+AV18User.ToJSonString(false, true));
            context.StatusMessage( "GAMTrace-&Errors:"+AV13Errors.ToJSonString(false));
            context.StatusMessage( "GAMTrace-==++-UserGetByLogin ====== END !!!");
         }
         cleanup();
      }

      /// <summary>
      /// Closes cursors, closes connections only when this instance owns its context, then calls
      /// ExitApp. Every exit path of executePrivate ends here.
      /// </summary>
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

      /// <summary>
      /// Resets every field to empty so that no values from an earlier run leak into this one. It
      /// also builds pr_default with the P00552 arrays as the buffer for cursor 0. Their order must
      /// match the slot indexes that getResults writes.
      /// </summary>
      public override void initialize( )
      {
         AV18User = new SdtUserSDT(context) ;
         AV13Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
         AV11CacheRepository = new SdtCacheRepository(context);
         AV10CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV19UserAutTypeName = "";
         AV17UserName = "";
         AV26Userlogin_1_cacherepository = new SdtCacheRepository(context);
         AV27Userlogin_2_auttypename = "";
         AV28Userlogin_3_username = "";
         scmdbuf = "";
         A437UserNameSpace = "";
         A40UserName = "";
         A41UserEMail = "";
         A358UserAutTypeName = "";
         A286UserGUID = "";
         P00552_A286UserGUID = new string[] {""} ;
         P00552_A39UserIsDlt = new bool[] {false} ;
         P00552_A1040UserIsDevice = new bool[] {false} ;
         P00552_A41UserEMail = new string[] {""} ;
         P00552_A40UserName = new string[] {""} ;
         P00552_A358UserAutTypeName = new string[] {""} ;
         P00552_A437UserNameSpace = new string[] {""} ;
         AV15UserGUID = "";
         AV20GAMGetUserDataValid_SDT = new SdtGAMGetUserDataValid_SDT(context);
         AV12Error = new SdtErrorSDT(context);
         pr_default = new DataStoreProvider(context, new usergetbylogin__default(),
            new Object[][] {
                new Object[] {
               P00552_A286UserGUID, P00552_A39UserIsDlt, P00552_A1040UserIsDevice, P00552_A41UserEMail, P00552_A40UserName, P00552_A358UserAutTypeName, P00552_A437UserNameSpace
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV21AutTypeName ;
      private string AV19UserAutTypeName ;
      private string AV27Userlogin_2_auttypename ;
      private string AV26Userlogin_1_cacherepository_gxTpr_Namespace ;
      private string AV26Userlogin_1_cacherepository_gxTpr_Useridentification ;
      private string AV26Userlogin_1_cacherepository_gxTpr_Anonymoususerguid ;
      private string scmdbuf ;
      private string A437UserNameSpace ;
      private string A358UserAutTypeName ;
      private string A286UserGUID ;
      private string AV15UserGUID ;
      private bool AV29Udparg4 ;
      private bool A1040UserIsDevice ;
      private bool A39UserIsDlt ;
      private string AV22Name ;
      private string AV17UserName ;
      private string AV28Userlogin_3_username ;
      private string A40UserName ;
      private string A41UserEMail ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element arrays shared with pr_default. getResults overwrites index 0 for each fetched
      /// row, and the loop copies them into the A-prefixed fields.
      /// </summary>
      private string[] P00552_A286UserGUID ;
      private bool[] P00552_A39UserIsDlt ;
      private bool[] P00552_A1040UserIsDevice ;
      private string[] P00552_A41UserEMail ;
      private string[] P00552_A40UserName ;
      private string[] P00552_A358UserAutTypeName ;
      private string[] P00552_A437UserNameSpace ;
      private SdtUserSDT aP2_User ;
      private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
      private GXBaseCollection<SdtErrorSDT> AV13Errors ;
      private SdtCacheConnectionCli AV10CacheConnectionCli ;
      private SdtCacheRepository AV11CacheRepository ;
      private SdtCacheRepository AV26Userlogin_1_cacherepository ;
      private SdtErrorSDT AV12Error ;
      private SdtGAMGetUserDataValid_SDT AV20GAMGetUserDataValid_SDT ;
      private SdtUserSDT AV18User ;
   }

   /// <summary>
   /// Supplies the dynamic SQL, parameter definitions and column mapping for the single cursor the
   /// procedure uses, against the GAM data store.
   /// </summary>
   public class usergetbylogin__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Builds the SELECT from five fixed filters plus optional ones, and returns the SQL text and
      /// a short[7]. Each 1 in the array marks, by position in prmP00552, a parameter whose clause
      /// was left out. Indexes 0 and 1 (auth type and anonymous GUID) are always bound. Example: a
      /// non-blank namespace, "namema" mode and an e-mail-shaped login add only the namespace
      /// clause and the e-mail clause, giving {0,0,0,1,1,1,0}.
      /// </summary>
      protected Object[] conditional_P00552(IGxContext context, string AV26Userlogin_1_cacherepository_gxTpr_Namespace ,
                                            string AV26Userlogin_1_cacherepository_gxTpr_Useridentification ,
                                            bool AV29Udparg4 ,
                                            string A437UserNameSpace ,
                                            string A40UserName ,
                                            string AV28Userlogin_3_username ,
                                            string A41UserEMail ,
                                            string A358UserAutTypeName ,
                                            string AV27Userlogin_2_auttypename ,
                                            bool A1040UserIsDevice ,
                                            bool A39UserIsDlt ,
                                            string A286UserGUID ,
                                            string AV26Userlogin_1_cacherepository_gxTpr_Anonymoususerguid )
      {
         StringBuilder sWhereString = new StringBuilder() ;
         string scmdbuf ;
         short[] GXv_int1 ;
         GXv_int1 = new short [7] ;
         Object[] GXv_Object2 ;
         GXv_Object2 = new Object [2] ;
         // The table name is quoted because USER is a reserved word in SQL.
         scmdbuf = "SELECT UserGUID, UserIsDlt, UserIsDevice, UserEMail, UserName, UserAutTypeName, UserNameSpace FROM gam.\"User\"" ;
         // The stored auth type is compared with the lowered parameter. The next four filters
         // exclude devices, deleted users, blank names and the repository's anonymous user.
         AddWhere(sWhereString, "(UserAutTypeName = ( LOWER(:AV27Userlogin_2_auttypename)))");
         AddWhere(sWhereString, "(Not UserIsDevice)");
         AddWhere(sWhereString, "(Not UserIsDlt)");
         AddWhere(sWhereString, "(Not (char_length(trim(trailing ' ' from UserName))=0))");
         AddWhere(sWhereString, "(UserGUID <> ( :AV26User_1Anonymoususerguid))");
         // Filters by namespace only when the repository has a non-blank one; otherwise index 2 is
         // flagged unbound, and users of every namespace can match.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV26Userlogin_1_cacherepository_gxTpr_Namespace)) )
         {
            AddWhere(sWhereString, "(UserNameSpace = ( :AV26User_2Namespace))");
         }
         else
         {
            GXv_int1[2] = 1;
         }
         // Identification mode "name" matches UserName and "email" matches UserEMail. "namema"
         // picks one of the two by AV29Udparg4: true matches e-mail, false matches name. Any other
         // mode adds no login filter at all.
         if ( StringUtil.StrCmp(AV26Userlogin_1_cacherepository_gxTpr_Useridentification, "name") == 0 )
         {
            AddWhere(sWhereString, "(UserName = ( :AV28Userlogin_3_username))");
         }
         else
         {
            GXv_int1[3] = 1;
         }
         if ( StringUtil.StrCmp(AV26Userlogin_1_cacherepository_gxTpr_Useridentification, "email") == 0 )
         {
            AddWhere(sWhereString, "(UserEMail = ( :AV28Userlogin_3_username))");
         }
         else
         {
            GXv_int1[4] = 1;
         }
         if ( StringUtil.StrCmp(AV26Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 && ! ( AV29Udparg4 ) )
         {
            AddWhere(sWhereString, "(UserName = ( :AV28Userlogin_3_username))");
         }
         else
         {
            GXv_int1[5] = 1;
         }
         if ( StringUtil.StrCmp(AV26Userlogin_1_cacherepository_gxTpr_Useridentification, "namema") == 0 && AV29Udparg4 )
         {
            AddWhere(sWhereString, "(UserEMail = ( :AV28Userlogin_3_username))");
         }
         else
         {
            GXv_int1[6] = 1;
         }
         scmdbuf = scmdbuf + sWhereString;
         // The ordering fixes which row comes first when several match, for example across
         // namespaces when no namespace filter applies.
         scmdbuf = scmdbuf + " ORDER BY UserNameSpace, UserAutTypeName, UserName, UserIsDlt";
         GXv_Object2[0] = scmdbuf;
         GXv_Object2[1] = GXv_int1;
         return GXv_Object2 ;
      }

      /// <summary>
      /// Cursor 0 gets its statement from conditional_P00552, with the constraints cast in the
      /// order executePrivate passed them; any other cursor number goes to the base class.
      /// </summary>
      public override Object [] getDynamicStatement( int cursor ,
                                                     IGxContext context ,
                                                     Object [] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                     return conditional_P00552(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (bool)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (string)dynConstraints[8] , (bool)dynConstraints[9] , (bool)dynConstraints[10] , (string)dynConstraints[11] , (string)dynConstraints[12] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      /// <summary>
      /// Exposes the single for-each cursor that executePrivate opens as cursor 0.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         };
      }

      /// <summary>
      /// Static, so the definitions are built on first use and then shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00552;
            // Order matches the placeholders and the flag indexes from conditional_P00552. The
            // login appears four times because each of the four login clauses binds its own copy.
            prmP00552 = new Object[] {
            new ParDef("AV27Userlogin_2_auttypename",GXType.Char,60,0) ,
            new ParDef("AV26User_1Anonymoususerguid",GXType.Char,40,0) ,
            new ParDef("AV26User_2Namespace",GXType.Char,60,0) ,
            new ParDef("AV28Userlogin_3_username",GXType.VarChar,100,60) ,
            new ParDef("AV28Userlogin_3_username",GXType.VarChar,100,60) ,
            new ParDef("AV28Userlogin_3_username",GXType.VarChar,100,60) ,
            new ParDef("AV28Userlogin_3_username",GXType.VarChar,100,60)
            } ;
            // One definition, P00552, with the parameter list above and caching set OFF.
            def= new CursorDef[] {
                new CursorDef("P00552", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00552, 1,GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      /// <summary>
      /// Copies SELECT columns 1 to 7 into buffer slots 0 to 6. The fixed-length Char columns are
      /// read with their declared lengths: 40 for the GUID, 60 for auth type and namespace. E-mail
      /// and name are read as varchar.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                     ((string[]) buf[0])[0] = rslt.getString(1, 40);
                     ((bool[]) buf[1])[0] = rslt.getBool(2);
                     ((bool[]) buf[2])[0] = rslt.getBool(3);
                     ((string[]) buf[3])[0] = rslt.getVarchar(4);
                     ((string[]) buf[4])[0] = rslt.getVarchar(5);
                     ((string[]) buf[5])[0] = rslt.getString(6, 60);
                     ((string[]) buf[6])[0] = rslt.getString(7, 60);
                     return;
         }
      }

      /// <summary>
      /// Routes this cursor to the GAM data store rather than the default one.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM";
      }

      /// <summary>
      /// Explicit interface member that forwards to the inherited setParameters.
      /// </summary>
      void IDataStoreHelper.setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
      {
         setParameters(cursor, stmt, parms);
      }

   }

}
