/*
 * Reads one activity row from wftask by process definition and activity id and maps it to an
 * SdtWFSDTTasks_WFSDTTask with WFData.Task. The column list comes from WFData.TaskColumns, the
 * same list that pwfgetactivityattachedbusinessevents passes to WFData.Tasks.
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
   /// <summary>Reads an activity of a process definition.</summary>
   public class pwfgetactivity : GXProcedure
   {
      public pwfgetactivity( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessDefinitionId ,
                           short aP2_ActivityId ,
                           out SdtWFSDTTasks_WFSDTTask aP3_Act ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessDefinitionId = aP1_ProcessDefinitionId;
         this.AVActivityId = aP2_ActivityId;
         initialize();
         executePrivate();
         aP3_Act=this.AVAct;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         List<object[]> rows = WFData.Rows(context, "SELECT " + WFData.TaskColumns + " FROM wftask WHERE prcdefid = @p0 AND taskid = @p1", AVProcessDefinitionId, AVActivityId);
         // On NotFound the caller still gets the empty object that initialize created.
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Only the first row is used.
         AVAct = WFData.Task(context, rows[0]);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         // It is created before the query so that the out parameter holds an object even when
         // nothing is found.
         AVAct = new SdtWFSDTTasks_WFSDTTask(context);
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessDefinitionId ;
      private short AVActivityId ;
      private SdtWFSDTTasks_WFSDTTask AVAct ;
      private short AVErrCode ;
   }

}
