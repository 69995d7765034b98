/*
 * Builds the session user's page of work items, plus the total number that match. It checks the
 * session first and stops with that error if the check fails. Otherwise it assembles one WHERE
 * clause and one parameter list and reuses them for a COUNT query and a paged SELECT. Because of
 * that reuse, the count and the rows always describe the same set, and paging affects only the
 * rows.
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
   /// <summary>The session user's worklist: the open work items of running instances assigned to the user, or offered to one of the user's roles (or to no role) and not assigned yet.</summary>
   public class pwfgetworklist : GXProcedure
   {
      public pwfgetworklist( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Workitems ,
                           out long aP4_Count ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVFilter = aP1_Filter;
         this.AVOrder = aP2_Order;
         initialize();
         executePrivate();
         aP3_Workitems=this.AVWorkitems;
         aP4_Count=this.AVCount;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // CheckSession also sets user, the id that @p2 refers to below.
         AVErrCode = WFData.CheckSession(context, AVSession, out user);
         // On a session error the outputs keep their initialize values: an empty collection and a
         // count of 0.
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         // A work item qualifies when it is in state @p0 and its instance is in state @p1. It must
         // also be either assigned to the user, or unassigned with role 0 or one of the user's
         // roles. @p2 appears twice in the clause but is a single value in the list.
         StringBuilder where = new StringBuilder(" WHERE w.workitemstate = @p0 AND i.prcinststate = @p1 AND (w.participantid = @p2 OR (w.participantid = '' AND (w.roleid = 0 OR w.roleid IN (SELECT roleid FROM wfuserrole WHERE userid = @p2))))");
         // The order of this list matches @p0, @p1 and @p2. WFData.Condition receives the same
         // builder and list, so each filter it adds stays paired with its value.
         List<object> values = new List<object> { WFData.StateNew, WFData.StateRunning, user };
         WFData.Condition(where, values, "w.prcdefid", "=", AVFilter.gxTpr_Processdefinitionid);
         WFData.Condition(where, values, "w.taskid", "=", AVFilter.gxTpr_Activityid);
         WFData.Condition(where, values, "w.prcinstid", "=", AVFilter.gxTpr_Processinstanceid);
         // The subject is compared with LIKE, so the filter value is used as a pattern.
         WFData.Condition(where, values, "i.subject", "LIKE", AVFilter.gxTpr_Subject);
         // The joins are needed because the state check reads i.prcinststate and the ACTIVITY and
         // SUBJECT orders read t.taskname and i.subject.
         string from = " FROM wfworkitem w JOIN wftask t ON t.prcdefid = w.prcdefid AND t.taskid = w.taskid JOIN wfprocessinstance i ON i.prcinstid = w.prcinstid";
         // The count runs before paging. For example, with 57 matches and a limit of 10, Count is
         // 57 and the page holds at most 10.
         AVCount = WFData.Long(WFData.Scalar(context, "SELECT COUNT(*)" + from + where, values.ToArray()));
         // The caller's order name goes through WFData.OrderBy together with the default
         // w.workitemid and the Orders table. Start and Limit from the filter pick the page.
         AVWorkitems = WFData.Workitems(context, "SELECT " + WFData.WorkitemColumns + from + where + WFData.OrderBy(AVOrder, "w.workitemid", Orders) + WFData.Page(AVFilter.gxTpr_Start, AVFilter.gxTpr_Limit), values.ToArray());
      }

      public override void initialize( )
      {
         AVWorkitems = new GxObjectCollection();
         AVCount = 0;
         AVErrCode = 0;
      }

      /// <summary>
      /// Maps the order names a caller may pass to the columns they sort by. "ACTIVITY" and
      /// "SUBJECT" rely on the task and instance joins in the FROM clause.
      /// </summary>
      static readonly Dictionary<string, string> Orders = new Dictionary<string, string> { { "ID", "w.workitemid" }, { "CREATED", "w.created" }, { "PRIORITY", "w.priority" }, { "ACTIVITY", "t.taskname" }, { "SUBJECT", "i.subject" } };
      /// <summary>
      /// Filled by CheckSession on each run.
      /// </summary>
      string user = "";

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVWorkitems ;
      private long AVCount ;
      private short AVErrCode ;
   }

}
