/*
 * Reverses the completion of a work item. It reads the work item's instance and state, then the
 * instance's state, and returns WFData.InvalidState unless all three conditions below hold. If
 * they do, it aborts the work items whose previousworkitemid is this one, sets this work item back
 * to new, and, if the instance had completed, sets the instance running again.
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
   /// <summary>Undoes the completion of a work item while nothing it led to has been done: the work items its completion opened are aborted and it is open again (and its instance running).</summary>
   public class pwfdtwiundo : GXProcedure
   {
      public pwfdtwiundo( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           out short aP1_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         initialize();
         executePrivate();
         aP1_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         List<object[]> rows = WFData.Rows(context, "SELECT prcinstid, workitemstate FROM wfworkitem WHERE workitemid = @p0", AVWorkitemId);
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         long instance = WFData.Long(rows[0][0]);
         string instanceState = WFData.Str(WFData.Scalar(context, "SELECT prcinststate FROM wfprocessinstance WHERE prcinstid = @p0", instance));
         // All three must hold: the work item is completed, its instance is running or completed,
         // and every work item it opened is still new. For example, if work item 5 opened 6 and 7
         // and 7 is already completed, nothing changes.
         if ( WFData.Str(rows[0][1]) != WFData.StateCompleted || ( instanceState != WFData.StateRunning && instanceState != WFData.StateCompleted )
            || WFData.Exists(context, "SELECT 1 FROM wfworkitem WHERE previousworkitemid = @p0 AND workitemstate <> @p1", AVWorkitemId, WFData.StateNew) )
         {
            AVErrCode = WFData.InvalidState;
            return;
         }
         // The follow-on work items are aborted before this work item is reopened; each call
         // passes StateNew and then StateAborted.
         foreach ( object[] next in WFData.Rows(context, "SELECT workitemid FROM wfworkitem WHERE previousworkitemid = @p0", AVWorkitemId) )
         {
            WFData.SetWorkitemState(context, WFData.Long(next[0]), WFData.StateNew, WFData.StateAborted);
         }
         WFData.SetWorkitemState(context, AVWorkitemId, WFData.StateCompleted, WFData.StateNew);
         // An instance that is still running is left as it is.
         if ( instanceState == WFData.StateCompleted )
         {
            WFData.SetInstanceState(context, instance, WFData.StateCompleted, WFData.StateRunning);
         }
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVWorkitemId ;
      private short AVErrCode ;
   }

}
