/*
 * Moves a process instance from new to running and opens its first work items. executePrivate gets
 * the instance's state and definition from WFData.InstanceState and stops with that code unless it
 * is Ok. It then switches the state and creates one work item per initial task of the definition,
 * and the code reaches the caller through the out parameter.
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
   /// <summary>Starts a new process instance: it runs, and a work item is opened for each initial activity of its process definition.</summary>
   public class pwfdtpistart : GXProcedure
   {
      public pwfdtpistart( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           out short aP1_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         initialize();
         executePrivate();
         aP1_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         string state;
         int definition;
         AVErrCode = WFData.InstanceState(context, AVProcessInstanceId, out state, out definition, WFData.StateNew);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         // The state changes before any work item is created, so every work item is created for an
         // instance that is already running.
         WFData.SetInstanceState(context, AVProcessInstanceId, WFData.StateNew, WFData.StateRunning);
         // Tasks flagged initial = 1 are visited in taskid order; a definition with none leaves
         // the instance running with no work items.
         foreach ( object[] task in WFData.Rows(context, "SELECT taskid FROM wftask WHERE prcdefid = @p0 AND initial = 1 ORDER BY taskid", definition) )
         {
            WFData.CreateWorkitem(context, AVProcessInstanceId, definition, WFData.Short(task[0]), 0);
         }
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private short AVErrCode ;
   }

}
