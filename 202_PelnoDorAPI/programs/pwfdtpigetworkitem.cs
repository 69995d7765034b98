/*
 * Finds the id of the newest work item for one activity of a process instance, taking the highest
 * workitemid as the newest. Items count whether they are open or closed, because the query does
 * not filter by state.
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
   /// <summary>Gives the latest work item of the activity given ("definition@activity") in a process instance.</summary>
   public class pwfdtpigetworkitem : GXProcedure
   {
      public pwfdtpigetworkitem( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_ActivityId ,
                           out long aP2_WorkitemId ,
                           out short aP3_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVActivityId = aP1_ActivityId;
         initialize();
         executePrivate();
         aP2_WorkitemId=this.AVWorkitemId;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The activity id must have the form "definition@number"; for example, "Order@3" looks up
         // task 3. A missing '@' or a non-numeric number throws before the query runs.
         object id = WFData.Scalar(context, "SELECT MAX(workitemid) FROM wfworkitem WHERE prcinstid = @p0 AND taskid = @p1", AVProcessInstanceId, short.Parse(AVActivityId.Split('@')[1]));
         // A null result gives NotFound; any other result gives Ok.
         AVErrCode = id == null ? WFData.NotFound : WFData.Ok;
         // The id is converted whatever the error code is, so callers should check the code before
         // using the id.
         AVWorkitemId = WFData.Long(id);
      }

      public override void initialize( )
      {
         AVWorkitemId = 0;
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private string AVActivityId ;
      private long AVWorkitemId ;
      private short AVErrCode ;
   }

}
