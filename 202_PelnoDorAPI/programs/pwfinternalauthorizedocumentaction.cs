/*
 * Answers 1 or 0 for whether a work item's activity has an allowed-action row matching a document
 * value and an action code. It looks the work item up by id and joins on the item's process
 * definition and task. A work item that does not exist yields 0, the same answer as a missing
 * permission.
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
   /// <summary>Tells (1) whether a work item's activity allows an action on a document type.</summary>
   public class pwfinternalauthorizedocumentaction : GXProcedure
   {
      public pwfinternalauthorizedocumentaction( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           long aP1_WorkitemId ,
                           long aP2_DocumentId ,
                           short aP3_Action ,
                           out short aP4_Authorized )
      {
         this.AVUserId = aP0_UserId;
         this.AVWorkitemId = aP1_WorkitemId;
         this.AVDocumentId = aP2_DocumentId;
         this.AVAction = aP3_Action;
         initialize();
         executePrivate();
         aP4_Authorized=this.AVAuthorized;
      }

      void executePrivate( )
      {
         // The match needs a wftaskdocumentaction row for the item's prcdefid and taskid with
         // a.doctypeid equal to @p1 and a.docaction equal to @p2. For example, work item 9 on task
         // 3 of definition 2 with action 4 gives 1 only if such a row exists for definition 2,
         // task 3 and action 4.
         AVAuthorized = (short)(WFData.Exists(context, "SELECT 1 FROM wfworkitem w JOIN wftaskdocumentaction a ON a.prcdefid = w.prcdefid AND a.taskid = w.taskid WHERE w.workitemid = @p0 AND a.doctypeid = @p1 AND a.docaction = @p2", AVWorkitemId, AVDocumentId, AVAction) ? 1 : 0);
      }

      public override void initialize( )
      {
         AVAuthorized = 0;
      }

      private string AVUserId ;
      private long AVWorkitemId ;
      private long AVDocumentId ;
      private short AVAction ;
      private short AVAuthorized ;
   }

}
