/*
 * Moves a date forward or back by a number of work days of a calendar. execute stores the calendar
 * id, start date and day count, and initialize resets the result. executePrivate hands all three
 * to WFData.Calendars.AddWorkdays, and the date it returns goes back through the out parameter.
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
   /// <summary>Gives the date a number of work days of a calendar after (or before, when negative) a date.</summary>
   public class pwfdtcalworkday : GXProcedure
   {
      public pwfdtcalworkday( IGxContext context )
      {
         this.context = context;
      }

      public void execute( short aP0_CalendarId ,
                           DateTime aP1_Date ,
                           short aP2_Days ,
                           out DateTime aP3_Newdate )
      {
         this.AVCalendarId = aP0_CalendarId;
         this.AVDate = aP1_Date;
         this.AVDays = aP2_Days;
         initialize();
         executePrivate();
         aP3_Newdate=this.AVNewdate;
      }

      void executePrivate( )
      {
         // .Date strips the time of day before the call. AVDays is a short, so the step lies
         // between -32768 and 32767. Example: -3 asks for three work days before the date, and 0
         // is passed through unchanged to AddWorkdays.
         AVNewdate = WFData.Calendars.AddWorkdays(context, AVCalendarId, AVDate.Date, AVDays);
      }

      public override void initialize( )
      {
         AVNewdate = (DateTime)(DateTime.MinValue);
      }

      private short AVCalendarId ;
      private DateTime AVDate ;
      private short AVDays ;
      private DateTime AVNewdate ;
   }

}
