/*
 * Returns the work items of one process instance whose task is a business-event activity, ordered
 * by work item id. execute stores the inputs and calls initialize so the outputs start as an empty
 * collection and zero. It then runs the single query in executePrivate and copies both fields to
 * the out parameters.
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
   /// <summary>Lists the work items of a process instance's business events.</summary>
   public class pwflistprocessinstancebusinessevents : GXProcedure
   {
      public pwflistprocessinstancebusinessevents( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           out IGxCollection aP2_Ws ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessInstanceId = aP1_ProcessInstanceId;
         initialize();
         executePrivate();
         aP2_Ws=this.AVWs;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The task row must match on prcdefid and taskid together, so a work item pairs only with
         // the task of its own definition. The instance id binds to @p0.
         AVWs = WFData.Workitems(context, "SELECT " + WFData.WorkitemColumns + " FROM wfworkitem w JOIN wftask t ON t.prcdefid = w.prcdefid AND t.taskid = w.taskid WHERE w.prcinstid = @p0 AND t.activitycls = 'E' ORDER BY w.workitemid", AVProcessInstanceId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVWs = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVProcessInstanceId ;
      private IGxCollection AVWs ;
      private short AVErrCode ;
   }

}
