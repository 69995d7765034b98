/*
 * Moves a process instance to the aborted state and closes its new work items. It takes no
 * session. It reads the current state first and refuses instances that are already completed or
 * aborted. It then updates the instance through WFData.SetInstanceState and updates the work items
 * directly.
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
   /// <summary>Aborts a process instance that has not ended, and its open work items.</summary>
   public class pwfdtpiabort : GXProcedure
   {
      public pwfdtpiabort( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           out short aP1_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         initialize();
         executePrivate();
         aP1_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // A null result means there is no instance row with this id.
         object state = WFData.Scalar(context, "SELECT prcinststate FROM wfprocessinstance WHERE prcinstid = @p0", AVProcessInstanceId);
         if ( state == null )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Completed and aborted are treated as final: an instance in either state gives
         // InvalidState and nothing is changed.
         if ( WFData.Str(state) == WFData.StateCompleted || WFData.Str(state) == WFData.StateAborted )
         {
            AVErrCode = WFData.InvalidState;
            return;
         }
         // The state read above is passed as the old state along with the new one.
         WFData.SetInstanceState(context, AVProcessInstanceId, WFData.Str(state), WFData.StateAborted);
         // Only work items still in StateNew are marked aborted and stamped with the local time.
         // Items in any other state keep their state and end time.
         WFData.Execute(context, "UPDATE wfworkitem SET workitemstate = @p0, ended = @p1 WHERE prcinstid = @p2 AND workitemstate = @p3", WFData.StateAborted, DateTime.Now, AVProcessInstanceId, WFData.StateNew);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private short AVErrCode ;
   }

}
