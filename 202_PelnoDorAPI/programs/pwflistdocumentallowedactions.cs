/*
 * Reads the distinct action codes that wftaskdocumentaction holds for a process definition and
 * document type. The result can be narrowed to one activity and to required actions, and comes
 * back in ascending order as a collection of shorts. Process definition and document type are the
 * fixed parameters @p0 and @p1, so any appended conditions follow them in values.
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
   /// <summary>Lists the actions that an activity allows on a document type (only the required ones when Required is 1; activity 0: every activity of the process definition).</summary>
   public class pwflistdocumentallowedactions : GXProcedure
   {
      public pwflistdocumentallowedactions( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessDefinitionId ,
                           short aP2_ActivityId ,
                           long aP3_DocumentId ,
                           short aP4_Required ,
                           out IGxCollection aP5_Actions ,
                           out short aP6_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessDefinitionId = aP1_ProcessDefinitionId;
         this.AVActivityId = aP2_ActivityId;
         this.AVDocumentId = aP3_DocumentId;
         this.AVRequired = aP4_Required;
         initialize();
         executePrivate();
         aP5_Actions=this.AVActions;
         aP6_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         StringBuilder where = new StringBuilder(" WHERE prcdefid = @p0 AND doctypeid = @p1");
         // Order matters here: these two values must sit at indexes 0 and 1 to match @p0 and @p1.
         List<object> values = new List<object> { AVProcessDefinitionId, AVDocumentId };
         WFData.Condition(where, values, "taskid", "=", AVActivityId);
         WFData.Condition(where, values, "required", "=", AVRequired);
         // Replaces the object collection set by initialize with a simple collection, because the
         // items are plain action codes.
         AVActions = new GxSimpleCollection();
         // DISTINCT makes an action allowed by several activities appear once; if activities 2 and
         // 5 both allow action 3, the list holds a single 3.
         foreach ( object[] r in WFData.Rows(context, "SELECT DISTINCT docaction FROM wftaskdocumentaction" + where + " ORDER BY docaction", values.ToArray()) )
         {
            AVActions.Add(WFData.Short(r[0]));
         }
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVActions = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessDefinitionId ;
      private short AVActivityId ;
      private long AVDocumentId ;
      private short AVRequired ;
      private IGxCollection AVActions ;
      private short AVErrCode ;
   }

}
