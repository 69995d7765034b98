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
   /// <summary>Takes a role from a user.</summary>
   public class pwfdtusrremrol : GXProcedure
   {
      public pwfdtusrremrol( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtusrremrol( IGxContext context )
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
         int n = WFData.Execute(context, "DELETE FROM wfuserrole WHERE userid = @p0 AND roleid = @p1", AVUserId, AVRoleId);
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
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
