/*
 * Makes sure a repository has its anonymous user. It returns at once when the link between the
 * fixed GUID and the repository loads; otherwise it finds or creates the user and then saves the
 * link. Failed turns a failing record object into an entry of the returned list, so an empty list
 * means success. The GUID is returned whatever happens.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The repository's anonymous user, as the sibling procedure of GeneXus.Security.API makes it: one user of a fixed GUID
   /// for every repository (created active, first name "Anonymous", last name "User", with no name or password when no user
   /// has that GUID yet), linked to the repository unless it already is. A business component's failure is returned as
   /// error 42 with its first message.
   /// </summary>
   public class repositoryanonymoususer : GXProcedure
   {
      public repositoryanonymoususer( )
      {
         // IsMain is true only here, so only a standalone run closes its connections in cleanup.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public repositoryanonymoususer( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( int aP0_RepId ,
                           out string aP1_UserGUID ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
      {
         this.AV8RepId = aP0_RepId;
         this.AV9UserGUID = "" ;
         // A fresh, empty list on every call; errors are only ever added to it.
         this.AV10Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
         initialize();
         executePrivate();
         aP1_UserGUID=this.AV9UserGUID;
         aP2_Errors=this.AV10Errors;
      }

      void executePrivate( )
      {
         AV9UserGUID = "81cccf51-2228-45d0-9ab9-1bc33eacfb84";
         SdtUserRepository link = new SdtUserRepository(context);
         link.Load(AV9UserGUID, AV8RepId);
         // The link already loads, so there is nothing to create and the list stays empty.
         if ( ! link.Fail() )
         {
            cleanup();
            return;
         }
         SdtUser user = new SdtUser(context);
         user.Load(AV9UserGUID);
         // Only a user that does not exist yet is created; an existing one is linked as it is.
         if ( user.Fail() )
         {
            user = new SdtUser(context);
            user.gxTpr_Userguid = AV9UserGUID;
            user.gxTpr_Usernamespace = "";
            user.gxTpr_Userauttypename = "";
            user.gxTpr_Username = "";
            user.gxTpr_Useremail = "";
            user.gxTpr_Userfirstname = "Anonymous";
            user.gxTpr_Userlastname = "User";
            user.gxTpr_Userisact = true;
            user.gxTpr_Userpwd = "";
            user.Save();
            // A failed user save stops before the link is written, leaving one error in the list.
            if ( Failed(user, "UserBC: ") )
            {
               cleanup();
               return;
            }
         }
         link = new SdtUserRepository(context);
         link.gxTpr_Repid = AV8RepId;
         link.gxTpr_Userguid = AV9UserGUID;
         // The link gets no main role and no security policy: both are stored as null.
         link.gxTv_SdtUserRepository_Userrepmainroleid_SetNull();
         link.gxTv_SdtUserRepository_Userrepsecpolid_SetNull();
         link.Save();
         // The outcome is only recorded in the list; cleanup follows either way.
         Failed(link, "UserRepositoryBC: ");
         cleanup();
      }

      bool Failed( GxSilentTrnSdt bc , string name )
      {
         if ( ! bc.Fail() )
         {
            return false ;
         }
         SdtErrorSDT error = new SdtErrorSDT(context);
         error.gxTpr_Code = 42;
         // Item 1 is the first message of the 1-based collection; a description "X" becomes
         // "UserBC: X".
         error.gxTpr_Message = name + ((SdtMessages_Message)bc.GetMessages().Item(1)).gxTpr_Description;
         AV10Errors.Add(error, 0);
         return true ;
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private int AV8RepId ;
      private string AV9UserGUID ;
      private GXBaseCollection<SdtErrorSDT> AV10Errors ;
   }
}
