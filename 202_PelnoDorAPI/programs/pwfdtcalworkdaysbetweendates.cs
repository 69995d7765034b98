/*
 * Counts the work days of a calendar in a half-open range of dates. execute stores the calendar id
 * and both bounds and zeroes the result. executePrivate walks the range one day at a time, calls
 * WFData.Calendars.IsWorkday for each day, and returns the count through the out parameter.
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
   /// <summary>Counts the work days of a calendar from one date up to (not counting) another.</summary>
   public class pwfdtcalworkdaysbetweendates : GXProcedure
   {
      public pwfdtcalworkdaysbetweendates( IGxContext context )
      {
         this.context = context;
      }

      public void execute( short aP0_CalendarId ,
                           DateTime aP1_Start ,
                           DateTime aP2_End ,
                           out short aP3_Days )
      {
         this.AVCalendarId = aP0_CalendarId;
         this.AVStart = aP1_Start;
         this.AVEnd = aP2_End;
         initialize();
         executePrivate();
         aP3_Days=this.AVDays;
      }

      void executePrivate( )
      {
         short days = 0;
         // Both bounds are cut to .Date, so times of day are ignored. The start day is counted and
         // the end day is not, and an end on or before the start gives 0. Example: a start on day
         // 1 and an end on day 8 check days 1 to 7, seven IsWorkday calls in all.
         for ( DateTime day = AVStart.Date ; day < AVEnd.Date ; day = day.AddDays(1) )
         {
            if ( WFData.Calendars.IsWorkday(context, AVCalendarId, day) )
            {
               // days is a short, so a count above 32767 wraps to a negative value under C#'s
               // default unchecked arithmetic.
               days++;
            }
         }
         AVDays = days;
      }

      public override void initialize( )
      {
         AVDays = 0;
      }

      private short AVCalendarId ;
      private DateTime AVStart ;
      private DateTime AVEnd ;
      private short AVDays ;
   }

}
