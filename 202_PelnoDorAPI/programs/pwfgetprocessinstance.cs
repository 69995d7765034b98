/*
 * Reads a single process instance by its id into a process instance structure and reports Ok or
 * NotFound. initialize creates an empty structure, so the out parameter is never null. When the id
 * has no row, the caller gets that empty structure together with NotFound.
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
   /// <summary>Reads a process instance.</summary>
   public class pwfgetprocessinstance : GXProcedure
   {
      public pwfgetprocessinstance( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           out SdtWFSDTProcessInstances_WFSDTProcessInstance aP2_ProcessInstance ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessInstanceId = aP1_ProcessInstanceId;
         initialize();
         executePrivate();
         aP2_ProcessInstance=this.AVProcessInstance;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The instance id goes in as @p0. The row is selected with WFData.ProcessInstanceColumns,
         // the list that the children procedures also pair with WFData.ProcessInstance.
         List<object[]> rows = WFData.Rows(context, "SELECT " + WFData.ProcessInstanceColumns + " FROM wfprocessinstance i WHERE i.prcinstid = @p0", AVProcessInstanceId);
         // No matching row: the procedure stops here, so the out instance remains the blank one
         // built in initialize.
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Only rows[0] is mapped; any further rows are ignored.
         AVProcessInstance = WFData.ProcessInstance(context, rows[0]);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVProcessInstance = new SdtWFSDTProcessInstances_WFSDTProcessInstance(context);
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVProcessInstanceId ;
      private SdtWFSDTProcessInstances_WFSDTProcessInstance AVProcessInstance ;
      private short AVErrCode ;
   }

}
