/*
 * Adds or removes one role for a user within a named application, working through the repository's
 * business components. executePrivate first gets the cached repository, then turns the application
 * name into an id; a non-zero error code from either step ends the run with that error. On add, if
 * the user's membership in the app role can't be loaded, it creates the application-role link when
 * that is also missing, then saves the membership. On remove, it deletes the membership when one
 * loads. A failed Save or Delete sets code 42 with the first message, and only a run with no
 * failure reaches the commit.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
 namespace GAM.API {  
   public partial class usersetapplicationrole : GXProcedure {    
      /// <summary>
      /// Standalone use loads the data stores and marks the instance main, so cleanup closes its
      /// connections.
      /// </summary>
      public usersetapplicationrole( )     {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores (context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Sharing the caller's context leaves IsMain false, so connections stay open for the caller.
      /// </summary>
      public usersetapplicationrole( IGxContext context )      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( long aP0_UserId ,
                           string aP1_AppName ,
                           SdtRoleSDT aP2_Role ,
                           bool aP3_addRole ,
                           out SdtErrorSDT aP4_Error )
      {
         this.AV19UserId = aP0_UserId;
         this.AV8AppName = aP1_AppName;
         this.AV17Role = aP2_Role;
         this.AV9addRole = aP3_addRole;
         // The repository lookup returns its own error object and replaces this one, so callers
         // read the outcome from aP4_Error after the run.
         this.AV16Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP4_Error=this.AV16Error;
      }

      public SdtErrorSDT executeUdp( long aP0_UserId ,
                                     string aP1_AppName ,
                                     SdtRoleSDT aP2_Role ,
                                     bool aP3_addRole )
      {
         this.AV19UserId = aP0_UserId;
         this.AV8AppName = aP1_AppName;
         this.AV17Role = aP2_Role;
         this.AV9addRole = aP3_addRole;
         this.AV16Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP4_Error=this.AV16Error;
         return AV16Error ;
      }

      public void executeSubmit( long aP0_UserId ,
                                 string aP1_AppName ,
                                 SdtRoleSDT aP2_Role ,
                                 bool aP3_addRole ,
                                 out SdtErrorSDT aP4_Error )
      {
         usersetapplicationrole objusersetapplicationrole;
         objusersetapplicationrole = new usersetapplicationrole();
         objusersetapplicationrole.AV19UserId = aP0_UserId;
         objusersetapplicationrole.AV8AppName = aP1_AppName;
         objusersetapplicationrole.AV17Role = aP2_Role;
         objusersetapplicationrole.AV9addRole = aP3_addRole;
         objusersetapplicationrole.AV16Error = new SdtErrorSDT(context) ;
         objusersetapplicationrole.context.SetSubmitInitialConfig(context);
         objusersetapplicationrole.initialize();
         // The copied arguments and error object belong to the queued instance, and any exception
         // on the pool thread is only logged.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture( new System.Threading.WaitCallback(objusersetapplicationrole.executePrivateCatch)), this);
         aP4_Error=this.AV16Error;
      }

      /// <summary>
      /// Logs the exception to the event log.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            this.executePrivate();
         }
         catch ( Exception e )
         {
            GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         new gamgetrepositoryconnection(context ).execute( out  AV15CacheRepository, out  AV13CacheConnectionCli, out  AV16Error) ;
         // A non-zero code from the repository lookup is handed back unchanged, and no role data
         // is read or written.
         if ( ! ( 0 == AV16Error.gxTpr_Code ) )
         {
            cleanup();
            if (true) return;
         }
         // An unknown application name ends the run with the lookup's error before any data is
         // touched.
         new gamappgivennamegetid(context ).execute(  AV15CacheRepository,  AV8AppName, out  AV10AppId, out  AV11AppTypeId, out  AV16Error) ;
         if ( ! ( 0 == AV16Error.gxTpr_Code ) )
         {
            cleanup();
            if (true) return;
         }
         if ( AV9addRole )
         {
            AV22USerMemAppRole = new SdtUserMemAppRole(context);
            AV22USerMemAppRole.Load(AV19UserId, AV15CacheRepository.gxTpr_Id, AV10AppId, AV17Role.gxTpr_Id);
            // A failed Load means the user doesn't hold this role in the app yet. If it loads,
            // adding does nothing further and still reaches the commit.
            if ( AV22USerMemAppRole.Fail() )
            {
               AV23ApplicationRole = new SdtApplicationRole(context);
               AV23ApplicationRole.Load(AV15CacheRepository.gxTpr_Id, AV10AppId, AV17Role.gxTpr_Id);
               // The role is linked to the application before the user's membership is recorded,
               // so a missing link is created first from the repository, app and role ids.
               if ( AV23ApplicationRole.Fail() )
               {
                  AV23ApplicationRole.gxTpr_Repid = AV15CacheRepository.gxTpr_Id;
                  AV23ApplicationRole.gxTpr_Approleappid = AV10AppId;
                  AV23ApplicationRole.gxTpr_Approleroleid = AV17Role.gxTpr_Id;
                  AV23ApplicationRole.Save();
                  if ( AV23ApplicationRole.Fail() )
                  {
                     // Code 42 carries the description of the message at position 1 of the
                     // component's message list.
                     AV16Error.gxTpr_Code = 42;
                     AV16Error.gxTpr_Message = ((SdtMessages_Message)AV23ApplicationRole.GetMessages().Item(1)).gxTpr_Description;
                     cleanup();
                     if (true) return;
                  }
               }
               // A new instance is used so the save inserts a fresh membership rather than acting
               // on the failed load.
               AV22USerMemAppRole = new SdtUserMemAppRole(context);
               AV22USerMemAppRole.gxTpr_Repid = AV15CacheRepository.gxTpr_Id;
               AV22USerMemAppRole.gxTpr_Userid = AV19UserId;
               AV22USerMemAppRole.gxTpr_Usermemapproleappid = AV10AppId;
               AV22USerMemAppRole.gxTpr_Usermemapproleroleid = AV17Role.gxTpr_Id;
               AV22USerMemAppRole.Save();
               if ( AV22USerMemAppRole.Fail() )
               {
                  AV16Error.gxTpr_Code = 42;
                  AV16Error.gxTpr_Message = ((SdtMessages_Message)AV22USerMemAppRole.GetMessages().Item(1)).gxTpr_Description;
                  cleanup();
                  if (true) return;
               }
            }
         }
         else
         {
            AV22USerMemAppRole = new SdtUserMemAppRole(context);
            AV22USerMemAppRole.Load(AV19UserId, AV15CacheRepository.gxTpr_Id, AV10AppId, AV17Role.gxTpr_Id);
            // Removing a role the user doesn't hold is not an error. Only a loaded membership is
            // deleted, and the application-role link is left in place.
            if ( AV22USerMemAppRole.Success() )
            {
               AV22USerMemAppRole.Delete();
               if ( AV22USerMemAppRole.Fail() )
               {
                  AV16Error.gxTpr_Code = 42;
                  AV16Error.gxTpr_Message = ((SdtMessages_Message)AV22USerMemAppRole.GetMessages().Item(1)).gxTpr_Description;
                  cleanup();
                  if (true) return;
               }
            }
         }
         // Every early return above calls cleanup without reaching this commit.
         context.CommitDataStores( "UserSetApplicationRole");
         cleanup();
      }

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

      public override void initialize( )
      {
         AV15CacheRepository = new SdtCacheRepository(context);
         AV13CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV22USerMemAppRole = new SdtUserMemAppRole(context);
         AV23ApplicationRole = new SdtApplicationRole(context);
         // The provider is built with a helper that declares no cursors, so this procedure runs no
         // direct queries of its own.
         pr_default = new DataStoreProvider(context, new usersetapplicationrole__default(),
            new Object[][] {
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private long AV19UserId ;
      private long AV10AppId ;
      private long AV11AppTypeId ;
      private string AV8AppName ;
      private bool AV9addRole ;
      private IGxDataStore dsDefault ;
      private SdtErrorSDT aP4_Error ;
      private IDataStoreProvider pr_default ;
      private SdtCacheRepository AV15CacheRepository ;
      private SdtCacheConnectionCli AV13CacheConnectionCli ;
      private SdtErrorSDT AV16Error ;
      private SdtRoleSDT AV17Role ;
      private SdtUserMemAppRole AV22USerMemAppRole ;
      private SdtApplicationRole AV23ApplicationRole ;
   }

   /// <summary>
   /// Supplies the data-store helper for the procedure, with empty cursor, result and parameter
   /// handling.
   /// </summary>
   public class usersetapplicationrole__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // The static definition array is built once on first use and shared by every instance.
         if ( def == null )
         {
            def= new CursorDef[] {
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }
   }

}
