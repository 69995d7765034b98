/*
 * Opens a new work item for an activity of a running process instance. It reads the instance's
 * process definition id and state, and rejects instances that are missing or not running. It then
 * creates the item through WFData.CreateWorkitem and returns the new item's id.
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
   /// <summary>Opens a work item of the activity given ("definition@activity") in a running process instance.</summary>
   public class pwfdtpicreateworkitem : GXProcedure
   {
      public pwfdtpicreateworkitem( IGxContext context )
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
         // Column 0 holds prcdefid and column 1 holds prcinststate; the order of the select fixes
         // these indexes.
         List<object[]> rows = WFData.Rows(context, "SELECT prcdefid, prcinststate FROM wfprocessinstance WHERE prcinstid = @p0", AVProcessInstanceId);
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Only StateRunning is accepted. Any other state gives InvalidState, and no item is
         // created.
         if ( WFData.Str(rows[0][1]) != WFData.StateRunning )
         {
            AVErrCode = WFData.InvalidState;
            return;
         }
         // The task number is the part after the '@'; for example, "Order@3" gives 3. An id
         // without '@', or with a non-numeric number, throws. The final 0 is passed as
         // CreateWorkitem's last argument, the same as in pwfdtpireactivate.
         AVWorkitemId = WFData.CreateWorkitem(context, AVProcessInstanceId, WFData.Int(rows[0][0]), short.Parse(AVActivityId.Split('@')[1]), 0);
         AVErrCode = WFData.Ok;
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
