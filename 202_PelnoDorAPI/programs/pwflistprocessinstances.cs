/*
 * Returns one page of process instances matching a filter, plus the total number of matches, after
 * the session is checked. executePrivate builds a single WHERE clause and its parameter list from
 * the filter fields. It runs a COUNT over that clause, then a SELECT over the same clause with
 * ordering and paging added. The count covers all matches, while the collection holds only the
 * requested page.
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
   /// <summary>Lists the process instances that the filter selects, a page of them in the order asked.</summary>
   public class pwflistprocessinstances : GXProcedure
   {
      public pwflistprocessinstances( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Pis ,
                           out long aP4_Count ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVFilter = aP1_Filter;
         this.AVOrder = aP2_Order;
         // initialize runs after the inputs are stored and before executePrivate. So a failed
         // session check still returns an empty collection and a count of 0.
         initialize();
         executePrivate();
         aP3_Pis=this.AVPis;
         aP4_Count=this.AVCount;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         StringBuilder where = new StringBuilder();
         List<object> values = new List<object>();
         // Every Condition call gets the same builder and value list, so the clause text and its
         // parameters grow together.
         WFData.Condition(where, values, "i.prcdefid", "=", AVFilter.gxTpr_Processdefinitionid);
         WFData.Condition(where, values, "i.prcinstid", "=", AVFilter.gxTpr_Processinstanceid);
         WFData.Condition(where, values, "i.prcinststate", "=", AVFilter.gxTpr_State);
         WFData.Condition(where, values, "i.subject", "LIKE", AVFilter.gxTpr_Subject);
         WFData.Condition(where, values, "i.priority", "=", AVFilter.gxTpr_Priority);
         WFData.Condition(where, values, "i.owner", "=", AVFilter.gxTpr_Author);
         // Each >= and <= pair on one column bounds an inclusive range, for both created and
         // ended.
         WFData.Condition(where, values, "i.created", ">=", AVFilter.gxTpr_Createdfrom);
         WFData.Condition(where, values, "i.created", "<=", AVFilter.gxTpr_Createdto);
         WFData.Condition(where, values, "i.ended", ">=", AVFilter.gxTpr_Endedfrom);
         WFData.Condition(where, values, "i.ended", "<=", AVFilter.gxTpr_Endedto);
         // The count query uses the same clause and values but no ordering or paging, so it
         // reports every matching instance. With 45 matches and a limit of 20, the count is 45
         // while the collection holds at most 20.
         AVCount = WFData.Long(WFData.Scalar(context, "SELECT COUNT(*) FROM wfprocessinstance i" + where, values.ToArray()));
         AVPis = WFData.ProcessInstances(context, "SELECT " + WFData.ProcessInstanceColumns + " FROM wfprocessinstance i" + where + WFData.OrderBy(AVOrder, "i.prcinstid", Orders) + WFData.Page(AVFilter.gxTpr_Start, AVFilter.gxTpr_Limit), values.ToArray());
      }

      public override void initialize( )
      {
         AVPis = new GxObjectCollection();
         AVCount = 0;
         AVErrCode = 0;
      }

      /// <summary>
      /// Order names a caller may pass, each mapped to the instance column it sorts on.
      /// </summary>
      static readonly Dictionary<string, string> Orders = new Dictionary<string, string> { { "ID", "i.prcinstid" }, { "SUBJECT", "i.subject" }, { "STATE", "i.prcinststate" }, { "CREATED", "i.created" }, { "ENDED", "i.ended" }, { "PRIORITY", "i.priority" }, { "PROCESS_DEFINITION", "i.prcdefid" } };

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVPis ;
      private long AVCount ;
      private short AVErrCode ;
   }

}
