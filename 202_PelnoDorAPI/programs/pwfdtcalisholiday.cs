/*
 * Answers, as a short flag, whether a date is a holiday of a calendar. execute stores the calendar
 * id and date, initialize clears the flag to 0, and executePrivate fills the flag from
 * WFData.Calendars.IsHoliday before it leaves through the out parameter.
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
   /// <summary>Tells (1) whether a date is a holiday of a calendar.</summary>
   public class pwfdtcalisholiday : GXProcedure
   {
      public pwfdtcalisholiday( IGxContext context )
      {
         this.context = context;
      }

      public void execute( short aP0_CalendarId ,
                           DateTime aP1_Date ,
                           out short aP2_ErrCode )
      {
         this.AVCalendarId = aP0_CalendarId;
         this.AVDate = aP1_Date;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The bool maps to 1 for true and 0 for false. The full DateTime, including any time of
         // day, is passed to IsHoliday exactly as the caller gave it.
         AVErrCode = (short)(WFData.Calendars.IsHoliday(context, AVCalendarId, AVDate) ? 1 : 0);
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private short AVCalendarId ;
      private DateTime AVDate ;
      private short AVErrCode ;
   }

}
