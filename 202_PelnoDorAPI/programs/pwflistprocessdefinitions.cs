/*
 * Checks the session, then counts and pages the process definitions matching the filter's id, name
 * pattern, state and creation range. One where clause and value list feed both the count and the
 * page query, so Count is the total of matches and Prcs holds only the requested page.
 * WFData.ProcessDefinition maps each row, selected with WFData.ProcessDefinitionColumns.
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
   /// <summary>Lists the process definitions that the filter selects, a page of them in the order asked.</summary>
   public class pwflistprocessdefinitions : GXProcedure
   {
      public pwflistprocessdefinitions( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Prcs ,
                           out long aP4_Count ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVFilter = aP1_Filter;
         this.AVOrder = aP2_Order;
         initialize();
         executePrivate();
         aP3_Prcs=this.AVPrcs;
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
         WFData.Condition(where, values, "prcdefid", "=", AVFilter.gxTpr_Processdefinitionid);
         WFData.Condition(where, values, "prcdefname", "LIKE", AVFilter.gxTpr_Name);
         WFData.Condition(where, values, "prcdefstate", "=", AVFilter.gxTpr_State);
         // Both creation bounds are inclusive, so a definition created exactly at Createdto still
         // matches.
         WFData.Condition(where, values, "created", ">=", AVFilter.gxTpr_Createdfrom);
         WFData.Condition(where, values, "created", "<=", AVFilter.gxTpr_Createdto);
         // The count query has no paging, so Count does not depend on Start or Limit.
         AVCount = WFData.Long(WFData.Scalar(context, "SELECT COUNT(*) FROM wfprocessdefinition" + where, values.ToArray()));
         // Rows are sorted by the caller's order key, or by prcdefid by default, before the page
         // is taken.
         AVPrcs = WFData.Collection(context, "WFSDTProcessDefinitions.WFSDTProcessDefinition", WFData.ProcessDefinition, "SELECT " + WFData.ProcessDefinitionColumns + " FROM wfprocessdefinition" + where + WFData.OrderBy(AVOrder, "prcdefid", Orders) + WFData.Page(AVFilter.gxTpr_Start, AVFilter.gxTpr_Limit), values.ToArray());
      }

      public override void initialize( )
      {
         AVPrcs = new GxObjectCollection();
         AVCount = 0;
         AVErrCode = 0;
      }

      /// <summary>
      /// Order keys this list accepts; VERSION and UPDATED sort on columns that the filter never
      /// tests.
      /// </summary>
      static readonly Dictionary<string, string> Orders = new Dictionary<string, string> { { "ID", "prcdefid" }, { "NAME", "prcdefname" }, { "VERSION", "prcdefversion" }, { "STATE", "prcdefstate" }, { "CREATED", "created" }, { "UPDATED", "updated" } };

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVPrcs ;
      private long AVCount ;
      private short AVErrCode ;
   }

}
