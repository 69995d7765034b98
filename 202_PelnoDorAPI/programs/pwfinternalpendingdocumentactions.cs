/*
 * Answers 1 or 0 for whether a work item's activity has a required document action matching the
 * given document type and action. The query joins the work item to the action table on both
 * process definition and task id, so only actions of that item's own activity count. The work item
 * id is always the first parameter, @p0, and any further conditions are appended after it.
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
   /// <summary>
   /// Tells (1) whether a work item's activity requires an action on a document type (wftaskdocumentaction.required);
   /// document type 0 and action 0 ask whether it requires any.
   /// </summary>
   public class pwfinternalpendingdocumentactions : GXProcedure
   {
      public pwfinternalpendingdocumentactions( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           long aP1_DocumentId ,
                           short aP2_Action ,
                           out short aP3_Required )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVDocumentId = aP1_DocumentId;
         this.AVAction = aP2_Action;
         initialize();
         executePrivate();
         aP3_Required=this.AVRequired;
      }

      void executePrivate( )
      {
         // Both fixed tests sit in the starting WHERE, so Condition only adds to them; the work
         // item value must be first in values to match @p0.
         StringBuilder where = new StringBuilder(" WHERE w.workitemid = @p0 AND a.required = 1");
         List<object> values = new List<object> { AVWorkitemId };
         WFData.Condition(where, values, "a.doctypeid", "=", AVDocumentId);
         WFData.Condition(where, values, "a.docaction", "=", AVAction);
         // Exists is true as soon as one row matches, so several matching rows still give 1.
         AVRequired = (short)(WFData.Exists(context, "SELECT 1 FROM wfworkitem w JOIN wftaskdocumentaction a ON a.prcdefid = w.prcdefid AND a.taskid = w.taskid" + where, values.ToArray()) ? 1 : 0);
      }

      public override void initialize( )
      {
         AVRequired = 0;
      }

      private long AVWorkitemId ;
      private long AVDocumentId ;
      private short AVAction ;
      private short AVRequired ;
   }

}
