using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Runs an ended process instance again from the activity given ("definition@activity").</summary>
   public class pwfdtpireactivate : GXProcedure
   {
      public pwfdtpireactivate( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_ActivityId ,
                           out short aP2_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVActivityId = aP1_ActivityId;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         List<object[]> rows = WFData.Rows(context, "SELECT prcdefid, prcinststate FROM wfprocessinstance WHERE prcinstid = @p0", AVProcessInstanceId);
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         string state = WFData.Str(rows[0][1]);
         if ( state != WFData.StateCompleted && state != WFData.StateAborted )
         {
            AVErrCode = WFData.InvalidState;
            return;
         }
         WFData.SetInstanceState(context, AVProcessInstanceId, state, WFData.StateRunning);
         WFData.CreateWorkitem(context, AVProcessInstanceId, WFData.Int(rows[0][0]), short.Parse(AVActivityId.Split('@')[1]), 0);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private string AVActivityId ;
      private short AVErrCode ;
   }

}
