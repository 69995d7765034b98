/*
 * Changes the priority of a process instance and records the change as an event. executePrivate
 * reads the current priority first, then updates it, then logs an EventPriorityChange event that
 * carries the old and new values as text.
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
   /// <summary>Sets the priority of a process instance.</summary>
   public class pwfdtpisetpty : GXProcedure
   {
      public pwfdtpisetpty( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           short aP1_Priority )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVPriority = aP1_Priority;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // This read must run before the update, because once priority is overwritten the previous
         // value can no longer be read for the event.
         string old = WFData.Str(WFData.Scalar(context, "SELECT priority FROM wfprocessinstance WHERE prcinstid = @p0", AVProcessInstanceId));
         WFData.Execute(context, "UPDATE wfprocessinstance SET priority = @p0 WHERE prcinstid = @p1", AVPriority, AVProcessInstanceId);
         // The instance id and both priorities are passed as strings, so a change from 3 to 5 logs
         // old "3" and new "5".
         WFData.LogEvent(context, WFData.EventPriorityChange, AVProcessInstanceId.ToString(), 1, "", "", old, AVPriority.ToString());
      }

      public override void initialize( )
      {
      }

      private long AVProcessInstanceId ;
      private short AVPriority ;
   }

}
