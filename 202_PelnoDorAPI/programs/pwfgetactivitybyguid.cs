/*
 * Finds an activity by its taskguid across all process definitions and returns its activity id and
 * definition id from the row with the highest prcdefid. On NotFound both ids stay 0, the values
 * initialize sets before the query runs.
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
   /// <summary>Finds an activity by its taskguid (in the latest process definition that has it).</summary>
   public class pwfgetactivitybyguid : GXProcedure
   {
      public pwfgetactivitybyguid( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Guid ,
                           out int aP1_ActivityId ,
                           out short aP2_ProcessDefinitionId ,
                           out short aP3_ErrCode )
      {
         this.AVGuid = aP0_Guid;
         initialize();
         executePrivate();
         aP1_ActivityId=this.AVActivityId;
         aP2_ProcessDefinitionId=this.AVProcessDefinitionId;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // ORDER BY prcdefid DESC with LIMIT 1 keeps only the newest definition: a guid present in
         // definitions 4 and 7 gives definition 7.
         List<object[]> rows = WFData.Rows(context, "SELECT taskid, prcdefid FROM wftask WHERE taskguid = @p0 ORDER BY prcdefid DESC LIMIT 1", AVGuid);
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Column 0 is taskid and column 1 is prcdefid.
         AVActivityId = WFData.Int(rows[0][0]);
         AVProcessDefinitionId = WFData.Short(rows[0][1]);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVActivityId = 0;
         AVProcessDefinitionId = 0;
         AVErrCode = 0;
      }

      private string AVGuid ;
      private int AVActivityId ;
      private short AVProcessDefinitionId ;
      private short AVErrCode ;
   }

}
