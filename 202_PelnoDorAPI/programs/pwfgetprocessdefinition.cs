/*
 * Reads one process definition by id. The columns selected from wfprocessdefinition come from
 * WFData.ProcessDefinitionColumns and WFData.ProcessDefinition turns the row into the result, so
 * the two must agree on column order. execute stores the id, initialize makes the empty result,
 * and executePrivate fills it.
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
   /// <summary>Reads a process definition.</summary>
   public class pwfgetprocessdefinition : GXProcedure
   {
      public pwfgetprocessdefinition( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessId ,
                           out SdtWFSDTProcessDefinitions_WFSDTProcessDefinition aP2_ProcessDefinition ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessId = aP1_ProcessId;
         initialize();
         executePrivate();
         aP2_ProcessDefinition=this.AVProcessDefinition;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         List<object[]> rows = WFData.Rows(context, "SELECT " + WFData.ProcessDefinitionColumns + " FROM wfprocessdefinition WHERE prcdefid = @p0", AVProcessId);
         // When there is no row the code is NotFound, and the empty definition from initialize
         // stays as the output.
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         AVProcessDefinition = WFData.ProcessDefinition(context, rows[0]);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVProcessDefinition = new SdtWFSDTProcessDefinitions_WFSDTProcessDefinition(context);
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessId ;
      private SdtWFSDTProcessDefinitions_WFSDTProcessDefinition AVProcessDefinition ;
      private short AVErrCode ;
   }

}
