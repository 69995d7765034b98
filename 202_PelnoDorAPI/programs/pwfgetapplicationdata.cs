/*
 * Returns the definition of a named relevant datum for a process instance, together with its first
 * stored value. executePrivate first finds the definition through the instance's process
 * definition, then reads the value with a second query. execute copies the results out only after
 * both queries.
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
   /// <summary>Reads a relevant datum of a process instance, with its (first) value.</summary>
   public class pwfgetapplicationdata : GXProcedure
   {
      public pwfgetapplicationdata( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           string aP2_AppDataName ,
                           out SdtWFSDTAppData_WFSDTAppDataItem aP3_AppData ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessInstanceId = aP1_ProcessInstanceId;
         this.AVAppDataName = aP2_AppDataName;
         initialize();
         executePrivate();
         aP3_AppData=this.AVAppData;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Joining wfprocessinstance to wfappdatadef by prcdefid finds the definition without a
         // separate lookup. Zero rows means either the instance does not exist or its definition
         // declares no datum of that name, and both cases give NotFound.
         List<object[]> rows = WFData.Rows(context, "SELECT d.appdataname, d.appdatatype, d.appdatalength, d.appdatadimension, d.isconstant, d.constantvalue, i.prcdefid FROM wfprocessinstance i JOIN wfappdatadef d ON d.prcdefid = i.prcdefid WHERE i.prcinstid = @p0 AND d.appdataname = @p1", AVProcessInstanceId, AVAppDataName);
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // The first six columns follow the same order as the definition-only query in
         // pwfgetapplicationdatadefinition. Column 6 carries the process definition id, which is
         // passed as a separate argument.
         AVAppData = WFData.AppData(context, WFData.Int(rows[0][6]), AVProcessInstanceId, rows[0]);
         // For a datum with several indexed values, ORDER BY appdataindex with LIMIT 1 returns
         // only the value with the lowest index, e.g. of indexes 0, 1 and 2, only index 0.
         AVAppData.gxTpr_Value = WFData.Str(WFData.Scalar(context, "SELECT appdatavalue FROM wfappdata WHERE prcinstid = @p0 AND appdataname = @p1 ORDER BY appdataindex LIMIT 1", AVProcessInstanceId, AVAppDataName));
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVAppData = new SdtWFSDTAppData_WFSDTAppDataItem(context);
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVProcessInstanceId ;
      private string AVAppDataName ;
      private SdtWFSDTAppData_WFSDTAppDataItem AVAppData ;
      private short AVErrCode ;
   }

}
