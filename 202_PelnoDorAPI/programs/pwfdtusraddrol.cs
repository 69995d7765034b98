using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Gives a user a role.</summary>
   public class pwfdtusraddrol : GXProcedure
   {
      public pwfdtusraddrol( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtusraddrol( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_UserId ,
                           int aP1_RoleId ,
                           out short aP2_ErrCode )
      {
         this.AVUserId = aP0_UserId;
         this.AVRoleId = aP1_RoleId;
         initialize();
         executePrivate();
         cleanup();
         aP2_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_UserId ,
                           int aP1_RoleId )
      {
         short aP2_ErrCode;
         execute(aP0_UserId, aP1_RoleId,  out aP2_ErrCode);
         return aP2_ErrCode ;
      }

      void executePrivate( )
      {
         WFData.Execute(context, "REPLACE INTO wfuserrole (userid, roleid) VALUES (@p0, @p1)", AVUserId, AVRoleId);
         AVErrCode = WFData.Ok;
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CommitDataStores();
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVUserId ;
      private int AVRoleId ;
      private short AVErrCode ;
   }

}
