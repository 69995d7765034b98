/*
 * Hands the open work item of one activity in a process instance to a user by setting its
 * participantid. A single update does the work, and its row count becomes the error code.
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
   /// <summary>Assigns the open work item of the activity given ("definition@activity") of a process instance to a user.</summary>
   public class pwfdtpiassworkitem : GXProcedure
   {
      public pwfdtpiassworkitem( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_ActivityId ,
                           string aP2_UserId ,
                           out short aP3_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVActivityId = aP1_ActivityId;
         this.AVUserId = aP2_UserId;
         initialize();
         executePrivate();
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The activity id must have the form "definition@number"; for example, "Order@3" gives
         // task 3. If there is no '@' the indexing throws, and if the number part is not numeric
         // or does not fit in a short, short.Parse throws, in both cases before the update. Only
         // StateNew items match, and every such item of that task is reassigned.
         int n = WFData.Execute(context, "UPDATE wfworkitem SET participantid = @p0 WHERE prcinstid = @p1 AND taskid = @p2 AND workitemstate = @p3", AVUserId, AVProcessInstanceId, short.Parse(AVActivityId.Split('@')[1]), WFData.StateNew);
         // Zero rows means there is no new work item for that task, or no such instance, and both
         // give NotFound.
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private string AVActivityId ;
      private string AVUserId ;
      private short AVErrCode ;
   }

}
