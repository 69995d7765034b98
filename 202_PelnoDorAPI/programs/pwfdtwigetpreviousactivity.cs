/*
 * Returns the activity (taskid) of the work item that opened the given one, in one query that
 * joins wfworkitem to itself. In that query w is the given work item and p is the one its
 * previousworkitemid points to, and the taskid is converted to a short by WFData.Short.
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
   /// <summary>Gives the activity of the work item whose completion opened this one (0 for none).</summary>
   public class pwfdtwigetpreviousactivity : GXProcedure
   {
      public pwfdtwigetpreviousactivity( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           out short aP1_ActivityId )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         initialize();
         executePrivate();
         aP1_ActivityId=this.AVActivityId;
      }

      void executePrivate( )
      {
         // When previousworkitemid matches no work item, for example when it is 0, the join yields
         // no row.
         AVActivityId = WFData.Short(WFData.Scalar(context, "SELECT p.taskid FROM wfworkitem w JOIN wfworkitem p ON p.workitemid = w.previousworkitemid WHERE w.workitemid = @p0", AVWorkitemId));
      }

      public override void initialize( )
      {
         AVActivityId = 0;
      }

      private long AVWorkitemId ;
      private short AVActivityId ;
   }

}
