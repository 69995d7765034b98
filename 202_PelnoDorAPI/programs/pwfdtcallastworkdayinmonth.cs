/*
 * Finds the last work day of a month in a calendar. execute copies the inputs and resets the
 * result, and executePrivate derives the month's last day. That day is returned if
 * WFData.Calendars.IsWorkday accepts it; otherwise AddWorkdays steps back one work day from it.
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
   /// <summary>Gives the last work day of a calendar in a month.</summary>
   public class pwfdtcallastworkdayinmonth : GXProcedure
   {
      public pwfdtcallastworkdayinmonth( IGxContext context )
      {
         this.context = context;
      }

      public void execute( short aP0_CalendarId ,
                           short aP1_Month ,
                           short aP2_Year ,
                           out DateTime aP3_Date )
      {
         this.AVCalendarId = aP0_CalendarId;
         this.AVMonth = aP1_Month;
         this.AVYear = aP2_Year;
         initialize();
         executePrivate();
         aP3_Date=this.AVDate;
      }

      void executePrivate( )
      {
         // Day 1 plus one month minus one day gives the month's last day with no table of month
         // lengths. Example: for month 2 of a leap year this reaches day 1 of month 3, then steps
         // back to day 29. For month 12 of year 9999, AddMonths passes DateTime.MaxValue and
         // throws.
         DateTime day = new DateTime(AVYear, AVMonth, 1).AddMonths(1).AddDays(-1);
         // A step of -1 asks AddWorkdays for the work day before the last day.
         AVDate = WFData.Calendars.IsWorkday(context, AVCalendarId, day) ? day : WFData.Calendars.AddWorkdays(context, AVCalendarId, day, -1);
      }

      public override void initialize( )
      {
         AVDate = (DateTime)(DateTime.MinValue);
      }

      private short AVCalendarId ;
      private short AVMonth ;
      private short AVYear ;
      private DateTime AVDate ;
   }

}
