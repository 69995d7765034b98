/*
 * Reads one calendar by id from wfcalendar and hands it back as an SdtWFSDTCalendar. execute
 * stores the id, calls initialize to create an empty calendar, runs the query, then copies AVCal
 * to the out parameter.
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
   /// <summary>Reads a calendar.</summary>
   public class pwfloadcalendar : GXProcedure
   {
      public pwfloadcalendar( IGxContext context )
      {
         this.context = context;
      }

      public void execute( short aP0_CalendarId ,
                           out SdtWFSDTCalendar aP1_Cal )
      {
         this.AVCalendarId = aP0_CalendarId;
         initialize();
         executePrivate();
         aP1_Cal=this.AVCal;
      }

      void executePrivate( )
      {
         List<object[]> rows = WFData.Rows(context, "SELECT calendarid, calendarname, calendardsc FROM wfcalendar WHERE calendarid = @p0", AVCalendarId);
         // With no matching row, AVCal stays the empty calendar made in initialize. Otherwise only
         // the first row is turned into the result, through WFData.Calendar.
         if ( rows.Count > 0 )
         {
            AVCal = WFData.Calendar(context, rows[0]);
         }
      }

      public override void initialize( )
      {
         AVCal = new SdtWFSDTCalendar(context);
      }

      private short AVCalendarId ;
      private SdtWFSDTCalendar AVCal ;
   }

}
