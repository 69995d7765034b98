/*
 * Withdraws the offer of an activity to a role by deleting the matching wftaskrole row, and
 * reports whether any row was there. The inputs pass through fields into executePrivate and the
 * code comes back through the out parameter.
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
   /// <summary>Stops offering an activity to a role.</summary>
   public class pwfactivityunassignrole : GXProcedure
   {
      public pwfactivityunassignrole( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_ProcessDefinitionId ,
                           short aP1_ActivityId ,
                           int aP2_RoleId ,
                           out short aP3_ErrCode )
      {
         this.AVProcessDefinitionId = aP0_ProcessDefinitionId;
         this.AVActivityId = aP1_ActivityId;
         this.AVRoleId = aP2_RoleId;
         initialize();
         executePrivate();
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         int n = WFData.Execute(context, "DELETE FROM wftaskrole WHERE prcdefid = @p0 AND taskid = @p1 AND roleid = @p2", AVProcessDefinitionId, AVActivityId, AVRoleId);
         // The affected-row count decides the result: for definition 5, activity 2 and role 9 with
         // no such row, Execute returns 0 and the code is NotFound; one or more deleted rows give
         // Ok.
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private int AVProcessDefinitionId ;
      private short AVActivityId ;
      private int AVRoleId ;
      private short AVErrCode ;
   }

}
