using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Reads a calendar.</summary>
   public class pwfloadcalendar : GXProcedure
   {
      public pwfloadcalendar( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfloadcalendar( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( short aP0_CalendarId ,
                           out SdtWFSDTCalendar aP1_Cal )
      {
         this.AVCalendarId = aP0_CalendarId;
         initialize();
         executePrivate();
         cleanup();
         aP1_Cal=this.AVCal;
      }

      public SdtWFSDTCalendar executeUdp( short aP0_CalendarId )
      {
         SdtWFSDTCalendar aP1_Cal;
         execute(aP0_CalendarId,  out aP1_Cal);
         return aP1_Cal ;
      }

      void executePrivate( )
      {
         List<object[]> rows = WFData.Rows(context, "SELECT calendarid, calendarname, calendardsc FROM wfcalendar WHERE calendarid = @p0", AVCalendarId);
         if ( rows.Count > 0 )
         {
            AVCal = WFData.Calendar(context, rows[0]);
         }
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CommitDataStores();
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AVCal = new SdtWFSDTCalendar(context);
      }

      private short AVCalendarId ;
      private SdtWFSDTCalendar AVCal ;
   }

}
