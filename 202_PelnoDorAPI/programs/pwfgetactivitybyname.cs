/*
 * Finds an activity by its taskname across all process definitions and returns the activity and
 * definition ids from the row with the highest prcdefid. It matches pwfgetactivitybyguid except
 * for the column searched. Both ids stay 0 when nothing matches.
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
   /// <summary>Finds an activity by its taskname (in the latest process definition that has it).</summary>
   public class pwfgetactivitybyname : GXProcedure
   {
      public pwfgetactivitybyname( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Name ,
                           out int aP2_ActivityId ,
                           out short aP3_ProcessDefinitionId ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVName = aP1_Name;
         initialize();
         executePrivate();
         aP2_ActivityId=this.AVActivityId;
         aP3_ProcessDefinitionId=this.AVProcessDefinitionId;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // With definitions 4 and 7 both holding that name, ORDER BY prcdefid DESC and LIMIT 1
         // return the row of definition 7. If one definition has two activities with that name,
         // which one is returned is left to the database.
         List<object[]> rows = WFData.Rows(context, "SELECT taskid, prcdefid FROM wftask WHERE taskname = @p0 ORDER BY prcdefid DESC LIMIT 1", AVName);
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

      private string AVSession ;
      private string AVName ;
      private int AVActivityId ;
      private short AVProcessDefinitionId ;
      private short AVErrCode ;
   }

}
