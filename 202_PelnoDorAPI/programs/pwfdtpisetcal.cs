/*
 * Stores a calendar id on a process instance with a single update. It returns nothing, so callers
 * cannot tell whether the instance existed; an unknown id simply updates no row.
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
   /// <summary>Sets the calendarid of a process instance.</summary>
   public class pwfdtpisetcal : GXProcedure
   {
      public pwfdtpisetcal( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           short aP1_CalendarId )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVCalendarId = aP1_CalendarId;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // The calendar id binds to @p0 and the instance id to @p1, which is the reverse of the
         // order of execute's parameters.
         WFData.Execute(context, "UPDATE wfprocessinstance SET calendarid = @p0 WHERE prcinstid = @p1", AVCalendarId, AVProcessInstanceId);
      }

      public override void initialize( )
      {
      }

      private long AVProcessInstanceId ;
      private short AVCalendarId ;
   }

}
