/*
 * Checks the session, then counts and pages the wfcalendar rows whose name matches the filter's
 * pattern. One where clause and value list feed both queries, so Count is the total of matches and
 * Cals holds only the requested page. WFData.Calendar maps each row of id, name and description.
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
   /// <summary>Lists the calendars that the filter selects.</summary>
   public class pwflistcalendars : GXProcedure
   {
      public pwflistcalendars( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Cals ,
                           out long aP4_Count ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVFilter = aP1_Filter;
         this.AVOrder = aP2_Order;
         initialize();
         executePrivate();
         aP3_Cals=this.AVCals;
         aP4_Count=this.AVCount;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Any code other than Ok ends the call before any query, leaving the empty collection and
         // zero count from initialize.
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         StringBuilder where = new StringBuilder();
         List<object> values = new List<object>();
         WFData.Condition(where, values, "calendarname", "LIKE", AVFilter.gxTpr_Name);
         // The count query has no paging, so Count does not change with Start or Limit.
         AVCount = WFData.Long(WFData.Scalar(context, "SELECT COUNT(*) FROM wfcalendar" + where, values.ToArray()));
         // Rows are sorted by the caller's order key, or by calendar id by default, before the
         // page is taken.
         AVCals = WFData.Collection(context, "WFSDTCalendar", WFData.Calendar, "SELECT " + "calendarid, calendarname, calendardsc" + " FROM wfcalendar" + where + WFData.OrderBy(AVOrder, "calendarid", Orders) + WFData.Page(AVFilter.gxTpr_Start, AVFilter.gxTpr_Limit), values.ToArray());
      }

      public override void initialize( )
      {
         AVCals = new GxObjectCollection();
         AVCount = 0;
         AVErrCode = 0;
      }

      /// <summary>
      /// Order keys this list accepts: ID sorts on calendarid and NAME sorts on calendarname.
      /// </summary>
      static readonly Dictionary<string, string> Orders = new Dictionary<string, string> { { "ID", "calendarid" }, { "NAME", "calendarname" } };

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVCals ;
      private long AVCount ;
      private short AVErrCode ;
   }

}
