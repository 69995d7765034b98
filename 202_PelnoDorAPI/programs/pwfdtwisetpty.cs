/*
 * Changes the priority of one work item and logs the change as a WFData.EventPriorityChange event
 * that carries the old and new values.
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
   /// <summary>Sets the priority of a work item.</summary>
   public class pwfdtwisetpty : GXProcedure
   {
      public pwfdtwisetpty( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           short aP1_Priority )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVPriority = aP1_Priority;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // The old value is read before the UPDATE so that the log holds the value being replaced;
         // read after it, the log would show the new priority twice.
         string old = WFData.Str(WFData.Scalar(context, "SELECT priority FROM wfworkitem WHERE workitemid = @p0", AVWorkitemId));
         WFData.Execute(context, "UPDATE wfworkitem SET priority = @p0 WHERE workitemid = @p1", AVPriority, AVWorkitemId);
         // The work item id is passed as text, and the old and new priorities are the last two
         // arguments. Setting 5 passes the stored value read above, followed by "5".
         WFData.LogEvent(context, WFData.EventPriorityChange, AVWorkitemId.ToString(), 0, "", "", old, AVPriority.ToString());
      }

      public override void initialize( )
      {
      }

      private long AVWorkitemId ;
      private short AVPriority ;
   }

}
