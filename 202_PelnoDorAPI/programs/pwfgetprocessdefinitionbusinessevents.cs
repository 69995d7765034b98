/*
 * Lists the tasks of one process definition whose activitycls is 'E', sorted by taskid, with an
 * error code. It follows the same cycle as the other procedures here: store the inputs, reset the
 * outputs in initialize, fill them in executePrivate, then copy them out.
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
   /// <summary>Lists the business events of a process definition.</summary>
   public class pwfgetprocessdefinitionbusinessevents : GXProcedure
   {
      public pwfgetprocessdefinitionbusinessevents( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessId ,
                           out IGxCollection aP2_Acts ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessId = aP1_ProcessId;
         initialize();
         executePrivate();
         aP2_Acts=this.AVActs;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The definition id goes in as parameter @p0, not as SQL text. The column list comes from
         // WFData.TaskColumns, the same list the successive-activities query prefixes with "t.".
         // The error code stays Ok even when no task matches.
         AVActs = WFData.Tasks(context, "SELECT " + WFData.TaskColumns + " FROM wftask WHERE prcdefid = @p0 AND activitycls = 'E' ORDER BY taskid", AVProcessId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVActs = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessId ;
      private IGxCollection AVActs ;
      private short AVErrCode ;
   }

}
