/*
 * Checks the session, then counts and pages the wftask rows that match the filter's process
 * definition, activity id, name pattern and activity class. The same where text and values feed
 * both the count and the page query, so Count is the total number of matches while Acts holds only
 * the requested page. A failed session check returns its code with the empty collection and zero
 * count set by initialize.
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
   /// <summary>Lists the activities that the filter selects (Activitycls E: the business events).</summary>
   public class pwflistactivities : GXProcedure
   {
      public pwflistactivities( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Acts ,
                           out long aP4_Count ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVFilter = aP1_Filter;
         this.AVOrder = aP2_Order;
         initialize();
         executePrivate();
         aP3_Acts=this.AVActs;
         aP4_Count=this.AVCount;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Any code other than Ok is returned as it stands, and no query runs.
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         StringBuilder where = new StringBuilder();
         List<object> values = new List<object>();
         WFData.Condition(where, values, "prcdefid", "=", AVFilter.gxTpr_Processdefinitionid);
         WFData.Condition(where, values, "taskid", "=", AVFilter.gxTpr_Activityid);
         WFData.Condition(where, values, "taskname", "LIKE", AVFilter.gxTpr_Name);
         WFData.Condition(where, values, "activitycls", "=", AVFilter.gxTpr_Activitycls);
         // The count query has no paging, so Start and Limit don't affect Count.
         AVCount = WFData.Long(WFData.Scalar(context, "SELECT COUNT(*) FROM wftask" + where, values.ToArray()));
         // Rows are sorted by the caller's order key, or by process definition and then task id by
         // default, before the page is taken.
         AVActs = WFData.Tasks(context, "SELECT " + WFData.TaskColumns + " FROM wftask" + where + WFData.OrderBy(AVOrder, "prcdefid, taskid", Orders) + WFData.Page(AVFilter.gxTpr_Start, AVFilter.gxTpr_Limit), values.ToArray());
      }

      public override void initialize( )
      {
         AVActs = new GxObjectCollection();
         AVCount = 0;
         AVErrCode = 0;
      }

      /// <summary>
      /// Order keys this list accepts, each naming the column it sorts on.
      /// </summary>
      static readonly Dictionary<string, string> Orders = new Dictionary<string, string> { { "ID", "taskid" }, { "NAME", "taskname" }, { "PROCESS_DEFINITION", "prcdefid" } };

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVActs ;
      private long AVCount ;
      private short AVErrCode ;
   }

}
