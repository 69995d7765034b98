/*
 * Returns the roles linked to one activity of a process definition, as built by WFData.Roles from
 * a query over wftaskrole joined to wfrole. execute stores the inputs, initialize resets the
 * outputs, and executePrivate replaces them with the query result and code Ok.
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
   /// <summary>Lists the roles an activity is offered to.</summary>
   public class pwfgetactivityroles : GXProcedure
   {
      public pwfgetactivityroles( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessDefinitionId ,
                           short aP2_ActivityId ,
                           out IGxCollection aP3_Roles ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessDefinitionId = aP1_ProcessDefinitionId;
         this.AVActivityId = aP2_ActivityId;
         initialize();
         executePrivate();
         aP3_Roles=this.AVRoles;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The inner join drops any wftaskrole row whose role id has no wfrole row. An activity
         // with no roles gives an empty list with code Ok, not NotFound, and the result is ordered
         // by role id.
         AVRoles = WFData.Roles(context, "SELECT r.roleid, r.rolename FROM wftaskrole t JOIN wfrole r ON r.roleid = t.roleid WHERE t.prcdefid = @p0 AND t.taskid = @p1 ORDER BY r.roleid", AVProcessDefinitionId, AVActivityId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVRoles = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessDefinitionId ;
      private short AVActivityId ;
      private IGxCollection AVRoles ;
      private short AVErrCode ;
   }

}
