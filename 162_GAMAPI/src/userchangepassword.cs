namespace GAM.API {
   using System;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.ADO;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Encryption;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   using System.Data;
   using System.Threading;
   /// <summary>
   /// userchangepassword
   /// </summary>
   public class userchangepassword : GXProcedure
   {
      public userchangepassword( )
      {
         DisconnectAtCleanup = true;
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public userchangepassword( IGxContext context )
      {
         DisconnectAtCleanup = true;
         this.context = context.UtlClone();
         IsMain = false;
         dsDefault = this.context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( string aP0_UserAutType ,
                           string aP1_UserName ,
                           string aP2_UserPassword ,
                           string aP3_UserPasswordNew ,
                           out SdtErrorSDT aP4_Error )
      {
         this.AV30UserAutType = aP0_UserAutType;
         this.AV9UserName = aP1_UserName;
         this.AV10UserPassword = aP2_UserPassword;
         this.AV14UserPasswordNew = aP3_UserPasswordNew;
         this.AV8Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP4_Error=this.AV8Error;
      }

      public SdtErrorSDT executeUdp( string aP0_UserAutType ,
                                     string aP1_UserName ,
                                     string aP2_UserPassword ,
                                     string aP3_UserPasswordNew )
      {
         this.AV30UserAutType = aP0_UserAutType;
         this.AV9UserName = aP1_UserName;
         this.AV10UserPassword = aP2_UserPassword;
         this.AV14UserPasswordNew = aP3_UserPasswordNew;
         this.AV8Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP4_Error=this.AV8Error;
         return AV8Error ;
      }

      public void executeSubmit( string aP0_UserAutType ,
                                 string aP1_UserName ,
                                 string aP2_UserPassword ,
                                 string aP3_UserPasswordNew ,
                                 out SdtErrorSDT aP4_Error )
      {
         userchangepassword objuserchangepassword;
         objuserchangepassword = new userchangepassword();
         objuserchangepassword.AV30UserAutType = aP0_UserAutType;
         objuserchangepassword.AV9UserName = aP1_UserName;
         objuserchangepassword.AV10UserPassword = aP2_UserPassword;
         objuserchangepassword.AV14UserPasswordNew = aP3_UserPasswordNew;
         objuserchangepassword.AV8Error = new SdtErrorSDT(context) ;
         objuserchangepassword.context.SetSubmitInitialConfig(context);
         objuserchangepassword.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objuserchangepassword);
         aP4_Error=this.AV8Error;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((userchangepassword)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         new gamgetrepositoryconnection(context ).execute(  out  AV12CacheRepository, out  AV24CacheConnectionCli, out  AV8Error) ;
         if ( (0==AV8Error.gxTpr_Code) )
         {
            AV25UserLogin = StringUtil.Trim( AV12CacheRepository.gxTpr_Namespace) + "\\" + StringUtil.Trim( AV30UserAutType) + "\\" + StringUtil.Trim( AV9UserName);
            new gamusergivenlogingetid(context ).execute(  AV12CacheRepository,  AV24CacheConnectionCli,  AV25UserLogin, out  AV27AuthenticationType, out  AV29UserId, out  AV8Error) ;
            if ( (0==AV8Error.gxTpr_Code) )
            {
               AV16NewPassword = StringUtil.Trim( AV14UserPasswordNew);
               if ( StringUtil.StrCmp(AV27AuthenticationType.gxTpr_Id, "GAMLocal") == 0 )
               {
                  /* Execute user subroutine: 'USERCHANGEPASSWORDLOCAL' */
                  S111 ();
                  if ( returnInSub )
                  {
                     this.cleanup();
                     if (true) return;
                  }
               }
               else
               {
                  AV8Error.gxTpr_Code = 3;
                  AV8Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV8Error.gxTpr_Code);
               }
            }
            this.cleanup();
         }
         else
         {
            this.cleanup();
         }
      }

      protected void S111( )
      {
         /* 'USERCHANGEPASSWORDLOCAL' Routine */
         AV33GXLvl32 = 0;
         /* Using cursor P000P2 */
         pr_default.execute(0, new Object[] {AV29UserId});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A38UserId = P000P2_A38UserId[0];
            A59UserIsBlk = P000P2_A59UserIsBlk[0];
            A53UserIsAct = P000P2_A53UserIsAct[0];
            A51UserPwd = P000P2_A51UserPwd[0];
            n51UserPwd = P000P2_n51UserPwd[0];
            A56UserChgPwdNexLog = P000P2_A56UserChgPwdNexLog[0];
            A52UserDateLastChgPwd = P000P2_A52UserDateLastChgPwd[0];
            n52UserDateLastChgPwd = P000P2_n52UserDateLastChgPwd[0];
            AV33GXLvl32 = 1;
            if ( ( A53UserIsAct ) && ( ! A59UserIsBlk ) )
            {
               AV22GAMUsrPwd = Crypto.Decrypt64( A51UserPwd, AV12CacheRepository.gxTpr_Key);
               if ( StringUtil.StrCmp(AV22GAMUsrPwd, AV10UserPassword) == 0 )
               {
                  new gamvalidpasswordpolicy(context ).execute(  AV12CacheRepository,  AV28SecPolId,  A38UserId,  AV14UserPasswordNew, out  AV8Error) ;
                  if ( (0==AV8Error.gxTpr_Code) )
                  {
                     A56UserChgPwdNexLog = false;
                     A51UserPwd = Crypto.Encrypt64( AV16NewPassword, AV12CacheRepository.gxTpr_Key);
                     n51UserPwd = false;
                     A52UserDateLastChgPwd = DateTimeUtil.Now( context);
                     n52UserDateLastChgPwd = false;
                  }
               }
               else
               {
                  AV8Error.gxTpr_Code = 11;
                  AV8Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV8Error.gxTpr_Code);
               }
            }
            else
            {
               AV8Error.gxTpr_Code = 26;
               AV8Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV8Error.gxTpr_Code);
            }
            /* Using cursor P000P3 */
            pr_default.execute(1, new Object[] {n51UserPwd, A51UserPwd, A56UserChgPwdNexLog, n52UserDateLastChgPwd, A52UserDateLastChgPwd, A38UserId});
            pr_default.close(1);
            dsDefault.SmartCacheProvider.SetUpdated("User") ;
            break;
         }
         pr_default.close(0);
         if ( AV33GXLvl32 == 0 )
         {
            AV8Error.gxTpr_Code = 8;
            AV8Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV8Error.gxTpr_Code);
         }
      }

      public override void cleanup( )
      {
         context.CommitDataStores( "UserChangePassword");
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
         AV12CacheRepository = new SdtCacheRepository(context);
         AV24CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV25UserLogin = "";
         AV27AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV29UserId = 0;
         AV16NewPassword = "";
         scmdbuf = "";
         P000P2_A38UserId = new long[1] ;
         P000P2_A59UserIsBlk = new bool[] {false} ;
         P000P2_A53UserIsAct = new bool[] {false} ;
         P000P2_A51UserPwd = new string[] {""} ;
         P000P2_n51UserPwd = new bool[] {false} ;
         P000P2_A56UserChgPwdNexLog = new bool[] {false} ;
         P000P2_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
         P000P2_n52UserDateLastChgPwd = new bool[] {false} ;
         A51UserPwd = "";
         A52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
         AV22GAMUsrPwd = "";
         pr_default = new DataStoreProvider(context, new userchangepassword__default(),
            new Object[][] {
                new Object[] {
               P000P2_A38UserId, P000P2_A59UserIsBlk, P000P2_A53UserIsAct, P000P2_A51UserPwd, P000P2_n51UserPwd, P000P2_A56UserChgPwdNexLog, P000P2_A52UserDateLastChgPwd, P000P2_n52UserDateLastChgPwd
               }
               , new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV33GXLvl32 ;
      private int AV28SecPolId ;
      private long AV29UserId ;
      private long A38UserId ;
      private string AV30UserAutType ;
      private string AV10UserPassword ;
      private string AV14UserPasswordNew ;
      private string AV16NewPassword ;
      private string scmdbuf ;
      private string A51UserPwd ;
      private string AV22GAMUsrPwd ;
      private DateTime A52UserDateLastChgPwd ;
      private bool returnInSub ;
      private bool A59UserIsBlk ;
      private bool A53UserIsAct ;
      private bool n51UserPwd ;
      private bool A56UserChgPwdNexLog ;
      private bool n52UserDateLastChgPwd ;
      private string AV9UserName ;
      private string AV25UserLogin ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private long[] P000P2_A38UserId ;
      private bool[] P000P2_A59UserIsBlk ;
      private bool[] P000P2_A53UserIsAct ;
      private string[] P000P2_A51UserPwd ;
      private bool[] P000P2_n51UserPwd ;
      private bool[] P000P2_A56UserChgPwdNexLog ;
      private DateTime[] P000P2_A52UserDateLastChgPwd ;
      private bool[] P000P2_n52UserDateLastChgPwd ;
      private SdtErrorSDT aP4_Error ;
      private SdtCacheRepository AV12CacheRepository ;
      private SdtCacheRepository_Authentication AV27AuthenticationType ;
      private SdtCacheConnectionCli AV24CacheConnectionCli ;
      private SdtErrorSDT AV8Error ;
   }

	// userchangepassword__default stands in gamapi.cs as well; that copy, the fuller, is built.
#if GAM_API_SECOND_COPY
   public class userchangepassword__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0]) ,
          new UpdateCursor(def[1])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP000P2;
            prmP000P2 = new Object[] {
            new Object[] {"@AV29UserId",SqlDbType.BigInt,10,0}
            };
            Object[] prmP000P3;
            prmP000P3 = new Object[] {
            new Object[] {"@UserPwd",SqlDbType.Char,255,0} ,
            new Object[] {"@UserChgPwdNexLog",SqlDbType.Bit,4,0} ,
            new Object[] {"@UserDateLastChgPwd",SqlDbType.DateTime,8,5} ,
            new Object[] {"@UserId",SqlDbType.BigInt,10,0}
            };
            def= new CursorDef[] {
                new CursorDef("P000P2", "SELECT [UserId], [UserIsBlk], [UserIsAct], [UserPwd], [UserChgPwdNexLog], [UserDateLastChgPwd] FROM [User] WITH (NOLOCK) WHERE [UserId] = @AV29UserId ORDER BY [UserId]  OPTION (OPTIMIZE FOR (@AV29UserId = 0))",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000P2,1,0,false,false )
               ,new CursorDef("P000P3", "UPDATE [User] SET [UserPwd]=(CASE WHEN @UserPwd IS NULL THEN [UserPwd] ELSE @UserPwd END), [UserChgPwdNexLog]=@UserChgPwdNexLog, [UserDateLastChgPwd]=(CASE WHEN @UserDateLastChgPwd IS NULL THEN [UserDateLastChgPwd] ELSE @UserDateLastChgPwd END), [User_UM]=NULL, [General_UserAut_UM]=NULL, [RepId_UM]=NULL  WHERE [UserId] = @UserId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKDUPKEY | GxErrorMask.GX_MASKLOOPLOCK,prmP000P3)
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
               ((long[]) buf[0])[0] = rslt.getLong(1);
               ((bool[]) buf[1])[0] = rslt.getBool(2);
               ((bool[]) buf[2])[0] = rslt.getBool(3);
               ((string[]) buf[3])[0] = rslt.getString(4, 255);
               ((bool[]) buf[4])[0] = rslt.wasNull(4);
               ((bool[]) buf[5])[0] = rslt.getBool(5);
               ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6, false, false);
               ((bool[]) buf[7])[0] = rslt.wasNull(6);
               break;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
               stmt.SetParameter(1, (long)parms[0]);
               return;
               case 1 :
               if ( (bool)parms[0] )
               {
                  stmt.setNull( 1 , SqlDbType.Char );
               }
               else
               {
                  stmt.SetParameter(1, (string)parms[1]);
               }
               stmt.SetParameter(2, (bool)parms[2]);
               if ( (bool)parms[3] )
               {
                  stmt.setNull( 3 , SqlDbType.DateTime );
               }
               else
               {
                  stmt.SetParameter(3, (DateTime)parms[4]);
               }
               stmt.SetParameter(4, (long)parms[5]);
               return;
         }
      }

   }
#endif

}
