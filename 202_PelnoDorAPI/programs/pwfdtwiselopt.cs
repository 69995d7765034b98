/*
 * Opens a new work item on the target activity of an optional route that leaves an existing work
 * item. It reads the work item's instance, definition and activity, and checks that wftransition
 * has an optional route (routetype 'O') from that activity to the target. Only then does it call
 * WFData.CreateWorkitem, and each failure returns its own error code.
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
   /// <summary>Opens a work item of an optional route's target ("definition@activity") from an open work item.</summary>
   public class pwfdtwiselopt : GXProcedure
   {
      public pwfdtwiselopt( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           string aP1_NextActivityId ,
                           out short aP2_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVNextActivityId = aP1_NextActivityId;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         List<object[]> rows = WFData.Rows(context, "SELECT prcinstid, prcdefid, taskid, workitemstate FROM wfworkitem WHERE workitemid = @p0", AVWorkitemId);
         // The work item is unknown, so nothing is created.
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // The target text must contain '@', and the part after the first '@' is parsed as the
         // activity id, so "12@3" gives 3.
         short next = short.Parse(AVNextActivityId.Split('@')[1]);
         // Columns 1 and 2 of the row are the definition and the current activity, so the route
         // must start at this work item's activity.
         if ( ! WFData.Exists(context, "SELECT 1 FROM wftransition WHERE prcdefid = @p0 AND fromtaskid = @p1 AND totaskid = @p2 AND routetype = 'O'", rows[0][1], rows[0][2], next) )
         {
            AVErrCode = WFData.InvalidState;
            return;
         }
         // The new work item gets the same instance and definition, and the current work item is
         // passed as the last argument.
         WFData.CreateWorkitem(context, WFData.Long(rows[0][0]), WFData.Int(rows[0][1]), next, AVWorkitemId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVWorkitemId ;
      private string AVNextActivityId ;
      private short AVErrCode ;
   }

}
