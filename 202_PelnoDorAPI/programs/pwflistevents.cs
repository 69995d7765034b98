/*
 * Checks the session, then counts and pages the wfevent rows that match the filter's event type,
 * user and time range. Count and Events share one where clause and value list, so Count is the
 * total of matches and Events holds only the requested page, mapped by WFData.Event. A failed
 * session check returns its code with the defaults from initialize.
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
   /// <summary>Lists the events that the filter selects.</summary>
   public class pwflistevents : GXProcedure
   {
      public pwflistevents( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Events ,
                           out long aP4_Count ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVFilter = aP1_Filter;
         this.AVOrder = aP2_Order;
         initialize();
         executePrivate();
         aP3_Events=this.AVEvents;
         aP4_Count=this.AVCount;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Any code other than Ok ends the call before any query.
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         StringBuilder where = new StringBuilder();
         List<object> values = new List<object>();
         WFData.Condition(where, values, "eventtype", "=", AVFilter.gxTpr_Eventtype);
         WFData.Condition(where, values, "userid", "=", AVFilter.gxTpr_Userid);
         // From and To are both inclusive, so an event stamped exactly at To is listed.
         WFData.Condition(where, values, "eventtimestamp", ">=", AVFilter.gxTpr_From);
         WFData.Condition(where, values, "eventtimestamp", "<=", AVFilter.gxTpr_To);
         // The count query has no paging, so Count does not depend on Start or Limit.
         AVCount = WFData.Long(WFData.Scalar(context, "SELECT COUNT(*) FROM wfevent" + where, values.ToArray()));
         // Rows are sorted by the caller's order key, or by event id by default, before the page
         // is taken.
         AVEvents = WFData.Collection(context, "WFSDTEvents.WFSDTEvent", WFData.Event, "SELECT " + WFData.EventColumns + " FROM wfevent" + where + WFData.OrderBy(AVOrder, "eventid", Orders) + WFData.Page(AVFilter.gxTpr_Start, AVFilter.gxTpr_Limit), values.ToArray());
      }

      public override void initialize( )
      {
         AVEvents = new GxObjectCollection();
         AVCount = 0;
         AVErrCode = 0;
      }

      /// <summary>
      /// Order keys this list accepts; SOURCE and TARGET sort on columns that the filter itself
      /// never tests.
      /// </summary>
      static readonly Dictionary<string, string> Orders = new Dictionary<string, string> { { "ID", "eventid" }, { "TYPE", "eventtype" }, { "TIMESTAMP", "eventtimestamp" }, { "USER", "userid" }, { "SOURCE", "source" }, { "TARGET", "target" } };

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVEvents ;
      private long AVCount ;
      private short AVErrCode ;
   }

}
