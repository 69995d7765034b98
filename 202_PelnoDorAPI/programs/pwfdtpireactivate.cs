/*
 * Puts a finished process instance back into the running state and opens a work item for the given
 * activity. WFData.InstanceState reads the instance and returns its current state and its
 * definition id through out parameters. Those two values then feed the state change and the
 * creation of the new work item.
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
         string state;
         int definition;
         // The trailing states list what the instance may currently be in. Any result other than
         // Ok returns before anything is written.
         AVErrCode = WFData.InstanceState(context, AVProcessInstanceId, out state, out definition, WFData.StateCompleted, WFData.StateAborted);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         // The state just read is passed as the old state.
         WFData.SetInstanceState(context, AVProcessInstanceId, state, WFData.StateRunning);
         // The error code stays at the Ok returned by InstanceState. The part of the activity id
         // after '@' must parse as a short; for example, "Order@3" gives 3.
         WFData.CreateWorkitem(context, AVProcessInstanceId, definition, short.Parse(AVActivityId.Split('@')[1]), 0);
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
