/*
 * Resets a user's password on behalf of an administrator. It opens the repository connection,
 * builds a login from the namespace, authentication type and user name, and resolves that login to
 * a user id. Only users whose authentication type id is "GAMLocal" are handled. For them, S111
 * locks the user row, checks that the user is active and not blocked, runs the password policy,
 * and writes the encrypted password, the change time and a cleared change-at-next-login flag. The
 * caller gets results only through the SdtErrorSDT, whose code stays 0 on success. The helper
 * class at the end defines the select and update cursors and copies values between them and the
 * buffers built in initialize.
 */
using GeneXus;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Mail;
using GeneXus.Mail.Raw;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Printer;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace GAM.API
{
   public class userchangepasswordadmin : GXProcedure
   {
      /// <summary>
      /// Set to 1 once the select cursor yields a row, so S111 can tell that no user matched the
      /// id.
      /// </summary>
      private short AV25GXLvl32 ;
      private int AV16SecPolId ;
      private long AV19UserId ;
      private long A38UserId ;
      private string AV18UserAutType ;
      private string AV22UserPasswordNew ;
      private string AV14NewPassword ;
      private string scmdbuf ;
      private string A51UserPwd ;
      private DateTime A52UserDateLastChgPwd ;
      private bool returnInSub ;
      private bool A59UserIsBlk ;
      private bool A53UserIsAct ;
      private bool A56UserChgPwdNexLog ;
      private bool n51UserPwd ;
      private bool n52UserDateLastChgPwd ;
      private string AV8UserName ;
      private string AV20UserLogin ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers that getResults fills for cursor 0. Their order in initialize must
      /// match the buf indexes used there.
      /// </summary>
      private long[] P004H2_A38UserId ;
      private bool[] P004H2_A59UserIsBlk ;
      private bool[] P004H2_A53UserIsAct ;
      private bool[] P004H2_A56UserChgPwdNexLog ;
      private string[] P004H2_A51UserPwd ;
      private bool[] P004H2_n51UserPwd ;
      private DateTime[] P004H2_A52UserDateLastChgPwd ;
      private bool[] P004H2_n52UserDateLastChgPwd ;
      private SdtErrorSDT aP3_Error ;
      private SdtCacheRepository AV11CacheRepository ;
      private SdtCacheRepository_Authentication AV9AuthenticationType ;
      private SdtCacheConnectionCli AV10CacheConnectionCli ;
      private SdtErrorSDT AV12Error ;

      /// <summary>
      /// Builds its own context and loads the data stores. IsMain true makes cleanup close the
      /// connections this instance opened.
      /// </summary>
      public userchangepasswordadmin( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true ;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context. IsMain false leaves connection closing to the caller.
      /// </summary>
      public userchangepasswordadmin( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// initialize must run before executePrivate because it creates pr_default and the cursor
      /// buffers. A fresh SdtErrorSDT is made first, so each call reports only its own outcome.
      /// </summary>
      public void execute( string aP0_UserAutType ,
                           string aP1_UserName ,
                           string aP2_UserPasswordNew ,
                           out SdtErrorSDT aP3_Error )
      {
         this.AV18UserAutType = aP0_UserAutType;
         this.AV8UserName = aP1_UserName;
         this.AV22UserPasswordNew = aP2_UserPasswordNew;
         this.AV12Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP3_Error=this.AV12Error;
      }

      /// <summary>
      /// Same steps as execute, but hands the error object back as the return value.
      /// </summary>
      public SdtErrorSDT executeUdp( string aP0_UserAutType ,
                                     string aP1_UserName ,
                                     string aP2_UserPasswordNew )
      {
         this.AV18UserAutType = aP0_UserAutType;
         this.AV8UserName = aP1_UserName;
         this.AV22UserPasswordNew = aP2_UserPasswordNew;
         this.AV12Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP3_Error=this.AV12Error;
         return AV12Error ;
      }

      /// <summary>
      /// Runs the work on a new instance on the thread pool and returns at once. The error it
      /// passes out is this instance's AV12Error, not the one the queued run fills.
      /// </summary>
      public void executeSubmit( string aP0_UserAutType ,
                                 string aP1_UserName ,
                                 string aP2_UserPasswordNew ,
                                 out SdtErrorSDT aP3_Error )
      {
         userchangepasswordadmin objuserchangepasswordadmin;
         objuserchangepasswordadmin = new userchangepasswordadmin();
         objuserchangepasswordadmin.AV18UserAutType = aP0_UserAutType;
         objuserchangepasswordadmin.AV8UserName = aP1_UserName;
         objuserchangepasswordadmin.AV22UserPasswordNew = aP2_UserPasswordNew;
         objuserchangepasswordadmin.AV12Error = new SdtErrorSDT(context) ;
         objuserchangepasswordadmin.context.SetSubmitInitialConfig(context);
         objuserchangepasswordadmin.initialize();
         // The callback is bound to this instance, but it casts its state argument and runs
         // executePrivate on the new object.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objuserchangepasswordadmin);
         aP3_Error=this.AV12Error;
      }

      /// <summary>
      /// Exceptions in the background run are written to the event log and not rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((userchangepasswordadmin)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         new gamgetrepositoryconnection(context ).execute( out  AV11CacheRepository, out  AV10CacheConnectionCli, out  AV12Error) ;
         // Any nonzero code from the connection lookup ends the run with that error kept.
         if ( ! ( 0 == AV12Error.gxTpr_Code ) )
         {
            cleanup();
            return;
         }
         // Each part is trimmed and joined with a backslash. Namespace "NS", type "local" and name
         // "bob" give "NS\local\bob".
         AV20UserLogin = StringUtil.Trim( AV11CacheRepository.gxTpr_Namespace) + "\\" + StringUtil.Trim( AV18UserAutType) + "\\" + StringUtil.Trim( AV8UserName);
         new gamusergivenlogingetid(context ).execute(  AV11CacheRepository,  AV10CacheConnectionCli,  AV20UserLogin, out  AV9AuthenticationType, out  AV19UserId, out  AV12Error) ;
         // The lookup error is passed through unchanged when its code is nonzero.
         if ( 0 == AV12Error.gxTpr_Code )
         {
            // The stored password is the trimmed input. The policy check in S111 receives the
            // untrimmed parameter.
            AV14NewPassword = StringUtil.Trim( AV22UserPasswordNew);
            if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Id, "GAMLocal") == 0 )
            {
               S111 ();
               if ( returnInSub )
               {
                  cleanup();
                  return;
               }
            }
            else
            {
               // Code 3 is returned for any authentication type other than "GAMLocal".
               AV12Error.gxTpr_Code = 3;
               AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV12Error.gxTpr_Code);
            }
         }
         cleanup();
      }

      /// <summary>
      /// Reads the first user row matching AV19UserId under an update lock, then writes it back in
      /// the same transaction. The commit happens later in cleanup.
      /// </summary>
      protected void S111( )
      {
         AV25GXLvl32 = 0;
         /* Using cursor P004H2 */
         pr_default.execute(0, new Object[] {AV19UserId});
         // The loop runs while the cursor status is not 101. The break at its end limits it to one
         // row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A38UserId = P004H2_A38UserId[0] ;
            A59UserIsBlk = P004H2_A59UserIsBlk[0] ;
            A53UserIsAct = P004H2_A53UserIsAct[0] ;
            A56UserChgPwdNexLog = P004H2_A56UserChgPwdNexLog[0] ;
            A51UserPwd = P004H2_A51UserPwd[0] ;
            n51UserPwd = P004H2_n51UserPwd[0] ;
            A52UserDateLastChgPwd = P004H2_A52UserDateLastChgPwd[0] ;
            n52UserDateLastChgPwd = P004H2_n52UserDateLastChgPwd[0] ;
            AV25GXLvl32 = 1;
            // Only an active, unblocked user gets the policy check. Otherwise code 26 is set.
            if ( A53UserIsAct && ! A59UserIsBlk )
            {
               // The policy result overwrites AV12Error. Only code 0 lets the new values replace
               // those just read.
               new gamvalidpasswordpolicy(context ).execute(  AV11CacheRepository,  AV16SecPolId,  A38UserId,  AV22UserPasswordNew, out  AV12Error) ;
               if ( 0 == AV12Error.gxTpr_Code )
               {
                  A56UserChgPwdNexLog = false;
                  // The password is encrypted with the repository key. The null flags are cleared
                  // so setParameters binds real values instead of NULL.
                  A51UserPwd = Crypto.Encrypt64( AV14NewPassword, AV11CacheRepository.gxTpr_Key);
                  n51UserPwd = false;
                  A52UserDateLastChgPwd = DateTimeUtil.Now( context);
                  n52UserDateLastChgPwd = false;
               }
            }
            else
            {
               AV12Error.gxTpr_Code = 26;
               AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV12Error.gxTpr_Code);
            }
            /* Using cursor P004H3 */
            pr_default.execute(1, new Object[] {A56UserChgPwdNexLog, n51UserPwd, A51UserPwd, n52UserDateLastChgPwd, A52UserDateLastChgPwd, A38UserId});
            // The update runs whichever branch was taken. When the user was rejected or the policy
            // failed, the fields still hold the values read, so the row is written back unchanged.
            pr_default.close(1);
            // Tells the smart cache that the User table changed, so cached reads of it are
            // refreshed.
            dsDefault.SmartCacheProvider.SetUpdated("User") ;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         // No row for the id leaves the flag at 0 and reports code 8.
         if ( AV25GXLvl32 == 0 )
         {
            AV12Error.gxTpr_Code = 8;
            AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context, AV12Error.gxTpr_Code);
         }
      }

      /// <summary>
      /// Every exit path of executePrivate ends here, so the update in S111 is committed even when
      /// an error code was set.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores("UserChangePasswordAdmin");
         CloseOpenCursors();
         // Connections are closed only by an instance that created its own context.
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
      /// Resets the working values and builds the data store provider. The first inner array
      /// registers the select buffers, and the empty second one matches the update cursor, which
      /// returns no data.
      /// </summary>
      public override void initialize( )
      {
         AV11CacheRepository = new SdtCacheRepository(context);
         AV10CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV20UserLogin = "";
         AV9AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV19UserId = 0;
         AV14NewPassword = "";
         scmdbuf = "";
         P004H2_A38UserId = new long[1] ;
         P004H2_A59UserIsBlk = new bool[] {false} ;
         P004H2_A53UserIsAct = new bool[] {false} ;
         P004H2_A56UserChgPwdNexLog = new bool[] {false} ;
         P004H2_A51UserPwd = new string[] {""} ;
         P004H2_n51UserPwd = new bool[] {false} ;
         P004H2_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
         P004H2_n52UserDateLastChgPwd = new bool[] {false} ;
         A51UserPwd = "";
         A52UserDateLastChgPwd = DateTime.MinValue;
         // The cursor order here, select then update, matches the indexes 0 and 1 used by
         // pr_default.execute in S111.
         pr_default = new DataStoreProvider(context, new userchangepasswordadmin__default(),
            new Object[][] {
                new Object[] {
               P004H2_A38UserId, P004H2_A59UserIsBlk, P004H2_A53UserIsAct, P004H2_A56UserChgPwdNexLog, P004H2_A51UserPwd, P004H2_n51UserPwd, P004H2_A52UserDateLastChgPwd, P004H2_n52UserDateLastChgPwd
               }
               , new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

   }

   /// <summary>
   /// Supplies the SQL and the parameter and result mapping for the two cursors used by S111.
   /// </summary>
   public class userchangepasswordadmin__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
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
          Object[] prmP004H2;
          prmP004H2 = new Object[] {
          new ParDef("@AV19UserId",SqlDbType.Decimal,12,0)
          };
          Object[] prmP004H3;
          prmP004H3 = new Object[] {
          new ParDef("@UserChgPwdNexLog",SqlDbType.Bit,4,0) ,
          new ParDef("@UserPwd",SqlDbType.NChar,254,0) ,
          new ParDef("@UserDateLastChgPwd",SqlDbType.DateTime,10,5) ,
          new ParDef("@UserId",SqlDbType.Decimal,12,0)
          };
          // WITH (UPDLOCK) makes SQL Server hold an update lock on the selected row until commit,
          // so the UPDATE below acts on the same unchanged row.
          def= new CursorDef[] {
              new CursorDef("P004H2", "SELECT [UserId], [UserIsBlk], [UserIsAct], [UserChgPwdNexLog], [UserPwd], [UserDateLastChgPwd] FROM [User] WITH (UPDLOCK) WHERE [UserId] = @AV19UserId ORDER BY [UserId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP004H2,1, GxCacheFrequency.OFF ,true,true )
             ,new CursorDef("P004H3", "UPDATE [User] SET [UserChgPwdNexLog]=@UserChgPwdNexLog, [UserPwd]=@UserPwd, [UserDateLastChgPwd]=@UserDateLastChgPwd  WHERE [UserId] = @UserId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP004H3)
          };
       }
    }

    /// <summary>
    /// Copies columns 1 to 6 of the current row into the buffers. For UserPwd and
    /// UserDateLastChgPwd, a wasNull flag is also stored.
    /// </summary>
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
                ((bool[]) buf[3])[0] = rslt.getBool(4);
                ((string[]) buf[4])[0] = rslt.getString(5, 254);
                ((bool[]) buf[5])[0] = rslt.wasNull(5);
                ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6);
                ((bool[]) buf[7])[0] = rslt.wasNull(6);
                return;
       }
    }

    /// <summary>
    /// Binds parameters by position. For cursor 1, parms follow the order passed in S111: flag,
    /// password null flag, password, date null flag, date, user id.
    /// </summary>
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
                stmt.SetParameter(1, (bool)parms[0]);
                // A true null flag binds SQL NULL instead of the value that follows it in parms.
                if ( (bool)parms[1] )
                {
                   stmt.setNull( 2 , SqlDbType.NChar );
                }
                else
                {
                   stmt.SetParameter(2, (string)parms[2]);
                }
                if ( (bool)parms[3] )
                {
                   stmt.setNull( 3 , SqlDbType.DateTime );
                }
                else
                {
                   stmt.SetParameterDatetime(3, (DateTime)parms[4]);
                }
                stmt.SetParameter(4, (long)parms[5]);
                return;
       }
    }

 }

}
