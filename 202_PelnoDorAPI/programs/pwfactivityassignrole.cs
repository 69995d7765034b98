/*
 * Records that an activity of a process definition is offered to a role by writing one wftaskrole
 * row keyed by definition, task and role. execute copies the inputs into fields, resets the error
 * code, runs the statement and hands the code back.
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
   /// <summary>Offers an activity to a role.</summary>
   public class pwfactivityassignrole : GXProcedure
   {
      public pwfactivityassignrole( IGxContext context )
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
         // REPLACE INTO makes assigning the same definition, activity and role twice leave a
         // single row; the code is then set to Ok without reading the statement's row count.
         WFData.Execute(context, "REPLACE INTO wftaskrole (prcdefid, taskid, roleid) VALUES (@p0, @p1, @p2)", AVProcessDefinitionId, AVActivityId, AVRoleId);
         AVErrCode = WFData.Ok;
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
