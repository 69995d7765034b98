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
   /// <summary>Gives the first work day of a calendar after a date.</summary>
   public class pwfdtcalnextworkday : GXProcedure
   {
      public pwfdtcalnextworkday( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtcalnextworkday( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( short aP0_CalendarId ,
                           DateTime aP1_Date ,
                           out DateTime aP2_Nextdate )
      {
         this.AVCalendarId = aP0_CalendarId;
         this.AVDate = aP1_Date;
         initialize();
         executePrivate();
         cleanup();
         aP2_Nextdate=this.AVNextdate;
      }

      public DateTime executeUdp( short aP0_CalendarId ,
                           DateTime aP1_Date )
      {
         DateTime aP2_Nextdate;
         execute(aP0_CalendarId, aP1_Date,  out aP2_Nextdate);
         return aP2_Nextdate ;
      }

      void executePrivate( )
      {
         AVNextdate = WFData.Calendars.AddWorkdays(context, AVCalendarId, AVDate.Date, 1);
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
         AVNextdate = (DateTime)(DateTime.MinValue);
      }

      private short AVCalendarId ;
      private DateTime AVDate ;
      private DateTime AVNextdate ;
   }

}
