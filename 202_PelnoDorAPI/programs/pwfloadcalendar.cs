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
   /// <summary>Not in this engine stand-in (see the README): throws NotSupportedException.</summary>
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
         throw new NotSupportedException( "pwfloadcalendar is not in the workflow engine's programs of this build." );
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
