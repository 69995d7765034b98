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
   public class pwfdtcallastworkdayinmonth : GXProcedure
   {
      public pwfdtcallastworkdayinmonth( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtcallastworkdayinmonth( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( short aP0_CalendarId ,
                           short aP1_Month ,
                           short aP2_Year ,
                           out DateTime aP3_Date )
      {
         this.AVCalendarId = aP0_CalendarId;
         this.AVMonth = aP1_Month;
         this.AVYear = aP2_Year;
         initialize();
         executePrivate();
         cleanup();
         aP3_Date=this.AVDate;
      }

      public DateTime executeUdp( short aP0_CalendarId ,
                           short aP1_Month ,
                           short aP2_Year )
      {
         DateTime aP3_Date;
         execute(aP0_CalendarId, aP1_Month, aP2_Year,  out aP3_Date);
         return aP3_Date ;
      }

      void executePrivate( )
      {
         throw new NotSupportedException( "pwfdtcallastworkdayinmonth is not in the workflow engine's programs of this build." );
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
         AVDate = (DateTime)(DateTime.MinValue);
      }

      private short AVCalendarId ;
      private short AVMonth ;
      private short AVYear ;
      private DateTime AVDate ;
   }

}
