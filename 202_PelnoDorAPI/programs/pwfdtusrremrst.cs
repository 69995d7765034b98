/*
 * Deletes one link between a user, an organizational unit and a role, and turns the deleted-row
 * count into NotFound or Ok. Unlike pwfdtusraddrst, it doesn't check wfrestriction first.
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
   /// <summary>Takes an organizational unit ("definition@name") from a user, for a role (0: for every role).</summary>
   public class pwfdtusrremrst : GXProcedure
   {
      public pwfdtusrremrst( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           string aP1_Rst ,
                           int aP2_RoleId ,
                           out short aP3_ErrCode )
      {
         this.AVUserId = aP0_UserId;
         this.AVRst = aP1_Rst;
         this.AVRoleId = aP2_RoleId;
         initialize();
         executePrivate();
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         string[] unit = AVRst.Split('@');
         // A string without '@' skips the DELETE and leaves n at 0, so it reports NotFound like a
         // missing link. The role id must match exactly: passing 0 removes only the row stored
         // with 0, not the user's rows for other roles.
         int n = unit.Length < 2 ? 0 : WFData.Execute(context, "DELETE FROM wfuserrestriction WHERE userid = @p0 AND rstdefname = @p1 AND rstvalue = @p2 AND roleid = @p3", AVUserId, unit[0], unit[1], AVRoleId);
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVUserId ;
      private string AVRst ;
      private int AVRoleId ;
      private short AVErrCode ;
   }

}
