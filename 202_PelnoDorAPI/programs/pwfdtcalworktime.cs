/*
 * Finds the moment that a given number of seconds of work time ends, counted from a start in a
 * calendar. execute stores the calendar id, start and seconds and resets the result.
 * executePrivate hands all three to WFData.Calendars.AddWorktime, and the date it returns goes
 * back through the out parameter.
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
   /// <summary>Gives the moment that a number of seconds of work time of a calendar after a start ends.</summary>
   public class pwfdtcalworktime : GXProcedure
   {
      public pwfdtcalworktime( IGxContext context )
      {
         this.context = context;
      }

      public void execute( short aP0_CalendarId ,
                           DateTime aP1_Start ,
                           long aP2_Seconds ,
                           out DateTime aP3_Newdate )
      {
         this.AVCalendarId = aP0_CalendarId;
         this.AVStart = aP1_Start;
         this.AVSeconds = aP2_Seconds;
         initialize();
         executePrivate();
         aP3_Newdate=this.AVNewdate;
      }

      void executePrivate( )
      {
         // Unlike the day-based procedures, AVStart keeps its time of day, because the seconds are
         // counted from that exact moment. AVSeconds is a long and is passed on unchanged.
         AVNewdate = WFData.Calendars.AddWorktime(context, AVCalendarId, AVStart, AVSeconds);
      }

      public override void initialize( )
      {
         AVNewdate = (DateTime)(DateTime.MinValue);
      }

      private short AVCalendarId ;
      private DateTime AVStart ;
      private long AVSeconds ;
      private DateTime AVNewdate ;
   }

}
