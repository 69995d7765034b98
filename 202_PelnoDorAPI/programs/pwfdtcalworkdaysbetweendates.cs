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
   /// <summary>Counts the work days of a calendar from one date up to (not counting) another.</summary>
   public class pwfdtcalworkdaysbetweendates : GXProcedure
   {
      public pwfdtcalworkdaysbetweendates( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtcalworkdaysbetweendates( IGxContext context )
      {
         this.context = context;
         IsMain = false;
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
         cleanup();
         aP3_Days=this.AVDays;
      }

      public short executeUdp( short aP0_CalendarId ,
                           DateTime aP1_Start ,
                           DateTime aP2_End )
      {
         short aP3_Days;
         execute(aP0_CalendarId, aP1_Start, aP2_End,  out aP3_Days);
         return aP3_Days ;
      }

      void executePrivate( )
      {
         short days = 0;
         for ( DateTime day = AVStart.Date ; day < AVEnd.Date ; day = day.AddDays(1) )
         {
            if ( WFData.Calendars.IsWorkday(context, AVCalendarId, day) )
            {
               days++;
            }
         }
         AVDays = days;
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
         AVDays = 0;
      }

      private short AVCalendarId ;
      private DateTime AVStart ;
      private DateTime AVEnd ;
      private short AVDays ;
   }

}
