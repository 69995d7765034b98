/*
 * Returns one page of work items matching a filter, plus the total match count, after the session
 * is checked. Every query joins each work item to its task and to its process instance, because
 * filters and order names refer to columns such as t.activitycls, i.subject and t.taskname.
 * executePrivate builds one WHERE clause and parameter list from up to fourteen filter fields. It
 * runs a COUNT over that clause, then the paged, ordered SELECT over the same FROM and clause.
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
   /// <summary>Lists the work items that the filter selects (Activitycls E: those of business events), a page of them in the order asked.</summary>
   public class pwflistworkitems : GXProcedure
   {
      public pwflistworkitems( IGxContext context )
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
         // If the check fails the method returns at once, leaving the empty collection and zero
         // count from initialize.
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         StringBuilder where = new StringBuilder();
         List<object> values = new List<object>();
         // Conditions are appended in a fixed order, each sharing the builder and value list, so
         // the clause text and its parameters grow together.
         WFData.Condition(where, values, "w.prcdefid", "=", AVFilter.gxTpr_Processdefinitionid);
         WFData.Condition(where, values, "w.taskid", "=", AVFilter.gxTpr_Activityid);
         WFData.Condition(where, values, "w.prcinstid", "=", AVFilter.gxTpr_Processinstanceid);
         WFData.Condition(where, values, "w.workitemid", "=", AVFilter.gxTpr_Workitemid);
         WFData.Condition(where, values, "w.workitemstate", "=", AVFilter.gxTpr_State);
         WFData.Condition(where, values, "w.participantid", "=", AVFilter.gxTpr_Userid);
         WFData.Condition(where, values, "w.roleid", "=", AVFilter.gxTpr_Roleid);
         WFData.Condition(where, values, "w.priority", "=", AVFilter.gxTpr_Priority);
         WFData.Condition(where, values, "t.activitycls", "=", AVFilter.gxTpr_Activitycls);
         WFData.Condition(where, values, "i.subject", "LIKE", AVFilter.gxTpr_Subject);
         // Each >= and <= pair on one column bounds an inclusive range, for both created and
         // ended.
         WFData.Condition(where, values, "w.created", ">=", AVFilter.gxTpr_Createdfrom);
         WFData.Condition(where, values, "w.created", "<=", AVFilter.gxTpr_Createdto);
         WFData.Condition(where, values, "w.ended", ">=", AVFilter.gxTpr_Endedfrom);
         WFData.Condition(where, values, "w.ended", "<=", AVFilter.gxTpr_Endedto);
         // The count query repeats the exact FROM and joins of the listing. A work item whose task
         // or instance row is missing is therefore excluded from both alike, and the count ignores
         // paging.
         AVCount = WFData.Long(WFData.Scalar(context, "SELECT COUNT(*) FROM wfworkitem w JOIN wftask t ON t.prcdefid = w.prcdefid AND t.taskid = w.taskid JOIN wfprocessinstance i ON i.prcinstid = w.prcinstid" + where, values.ToArray()));
         AVWorkitems = WFData.Workitems(context, "SELECT " + WFData.WorkitemColumns + " FROM wfworkitem w JOIN wftask t ON t.prcdefid = w.prcdefid AND t.taskid = w.taskid JOIN wfprocessinstance i ON i.prcinstid = w.prcinstid" + where + WFData.OrderBy(AVOrder, "w.workitemid", Orders) + WFData.Page(AVFilter.gxTpr_Start, AVFilter.gxTpr_Limit), values.ToArray());
      }

      public override void initialize( )
      {
         AVWorkitems = new GxObjectCollection();
         AVCount = 0;
         AVErrCode = 0;
      }

      /// <summary>
      /// ACTIVITY sorts by task name and SUBJECT by instance subject. This is why those joins are
      /// present even when no filter uses them.
      /// </summary>
      static readonly Dictionary<string, string> Orders = new Dictionary<string, string> { { "ID", "w.workitemid" }, { "STATE", "w.workitemstate" }, { "CREATED", "w.created" }, { "ENDED", "w.ended" }, { "PRIORITY", "w.priority" }, { "ACTIVITY", "t.taskname" }, { "SUBJECT", "i.subject" }, { "PROCESS_DEFINITION", "w.prcdefid" }, { "USER", "w.participantid" } };

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVWorkitems ;
      private long AVCount ;
      private short AVErrCode ;
   }

}
