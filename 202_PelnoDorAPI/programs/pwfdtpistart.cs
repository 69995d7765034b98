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
         List<object[]> rows = WFData.Rows(context, "SELECT prcdefid, prcinststate FROM wfprocessinstance WHERE prcinstid = @p0", AVProcessInstanceId);
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         if ( WFData.Str(rows[0][1]) != WFData.StateNew )
         {
            AVErrCode = WFData.InvalidState;
            return;
         }
         int definition = WFData.Int(rows[0][0]);
         WFData.SetInstanceState(context, AVProcessInstanceId, WFData.StateNew, WFData.StateRunning);
         foreach ( object[] task in WFData.Rows(context, "SELECT taskid FROM wftask WHERE prcdefid = @p0 AND initial = 1 ORDER BY taskid", definition) )
         {
            WFData.CreateWorkitem(context, AVProcessInstanceId, definition, WFData.Short(task[0]), 0);
         }
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private short AVErrCode ;
   }

}
