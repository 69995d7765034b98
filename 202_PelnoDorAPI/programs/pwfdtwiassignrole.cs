/*
 * Hands one work item over to a role through WFData.ChangeAssignment, passing an empty user where
 * pwfdtwiassign passes the new user.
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
   /// <summary>Offers an open work item to a role (and takes it from its user).</summary>
   public class pwfdtwiassignrole : GXProcedure
   {
      public pwfdtwiassignrole( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           int aP1_RoleId ,
                           out short aP2_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVRoleId = aP1_RoleId;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // One UPDATE sets roleid and clears participantid together, so the two changes can't be
         // split. As in pwfdtwiassign, only rows still in StateNew are touched, and
         // ChangeAssignment supplies the returned code.
         AVErrCode = WFData.ChangeAssignment(context, AVWorkitemId, "", "UPDATE wfworkitem SET roleid = @p0, participantid = '' WHERE workitemid = @p1 AND workitemstate = @p2", AVRoleId, AVWorkitemId, WFData.StateNew);
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVWorkitemId ;
      private int AVRoleId ;
      private short AVErrCode ;
   }

}
