/*
 * Gives the length in seconds of a work day of a calendar. execute stores the calendar id and date
 * and sets the result to 0. executePrivate asks IsWorkday first and only calls WorkHours when the
 * date is a work day, so a non-work day returns 0.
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
   /// <summary>Gives the seconds worked on a date in a calendar (0 on a day that is no work day).</summary>
   public class pwfdtcalworkdayduration : GXProcedure
   {
      public pwfdtcalworkdayduration( IGxContext context )
      {
         this.context = context;
      }

      public void execute( short aP0_CalendarId ,
                           DateTime aP1_Date ,
                           out long aP2_Seconds )
      {
         this.AVCalendarId = aP0_CalendarId;
         this.AVDate = aP1_Date;
         initialize();
         executePrivate();
         aP2_Seconds=this.AVSeconds;
      }

      void executePrivate( )
      {
         // WorkHours receives no date, so every work day of a calendar gets the same length.
         // TotalSeconds is a double cast to long, which truncates any fraction. Example: a span of
         // 7.5 hours gives 27000.
         AVSeconds = WFData.Calendars.IsWorkday(context, AVCalendarId, AVDate) ? (long)WFData.Calendars.WorkHours(context, AVCalendarId, out TimeSpan start).TotalSeconds : 0;
      }

      public override void initialize( )
      {
         AVSeconds = 0;
      }

      private short AVCalendarId ;
      private DateTime AVDate ;
      private long AVSeconds ;
   }

}
