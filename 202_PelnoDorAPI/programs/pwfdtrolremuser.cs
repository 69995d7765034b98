/*
 * Takes a role away from a user by deleting the matching userid and roleid row from wfuserrole.
 * Unlike pwfdtroladduser, it checks the outcome. A delete that removes no row, because the user
 * never had the role, returns NotFound; any removal returns Ok.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Takes a role from a user.</summary>
   public class pwfdtrolremuser : GXProcedure
   {
      public pwfdtrolremuser( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_RoleId ,
                           string aP1_UserId ,
                           out short aP2_ErrCode )
      {
         this.AVRoleId = aP0_RoleId;
         this.AVUserId = aP1_UserId;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         int n = WFData.Execute(context, "DELETE FROM wfuserrole WHERE userid = @p0 AND roleid = @p1", AVUserId, AVRoleId);
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private int AVRoleId ;
      private string AVUserId ;
      private short AVErrCode ;
   }

}
