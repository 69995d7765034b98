/*
 * Finds the next work day of a calendar after a given date. execute stores the calendar id and
 * date and resets the result to DateTime.MinValue. executePrivate then passes the date to
 * WFData.Calendars.AddWorkdays with a step of 1, and the result goes back through the out
 * parameter.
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
   /// <summary>Gives the first work day of a calendar after a date.</summary>
   public class pwfdtcalnextworkday : GXProcedure
   {
      public pwfdtcalnextworkday( IGxContext context )
      {
         this.context = context;
      }

      public void execute( short aP0_CalendarId ,
                           DateTime aP1_Date ,
                           out DateTime aP2_Nextdate )
      {
         this.AVCalendarId = aP0_CalendarId;
         this.AVDate = aP1_Date;
         initialize();
         executePrivate();
         aP2_Nextdate=this.AVNextdate;
      }

      void executePrivate( )
      {
         // .Date drops the time of day, so any hour of the same day gives the same answer. Unlike
         // the month procedures, no IsWorkday check comes first; the result is exactly what
         // AddWorkdays gives for one step.
         AVNextdate = WFData.Calendars.AddWorkdays(context, AVCalendarId, AVDate.Date, 1);
      }

      public override void initialize( )
      {
         AVNextdate = (DateTime)(DateTime.MinValue);
      }

      private short AVCalendarId ;
      private DateTime AVDate ;
      private DateTime AVNextdate ;
   }

}
