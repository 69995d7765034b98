/*
 * Returns the declaration of one named relevant datum of a process definition, without any
 * instance value. execute stores the inputs, initialize makes an empty item, and executePrivate
 * fills it only when wfappdatadef has the row.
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
   /// <summary>Reads a relevant datum that a process definition declares.</summary>
   public class pwfgetapplicationdatadefinition : GXProcedure
   {
      public pwfgetapplicationdatadefinition( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessDefinitionId ,
                           string aP2_AppDataName ,
                           out SdtWFSDTAppData_WFSDTAppDataItem aP3_AppData ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessDefinitionId = aP1_ProcessDefinitionId;
         this.AVAppDataName = aP2_AppDataName;
         initialize();
         executePrivate();
         aP3_AppData=this.AVAppData;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         List<object[]> rows = WFData.Rows(context, "SELECT appdataname, appdatatype, appdatalength, appdatadimension, isconstant, constantvalue FROM wfappdatadef WHERE prcdefid = @p0 AND appdataname = @p1", AVProcessDefinitionId, AVAppDataName);
         // An unknown definition id and an unknown name both give zero rows and NotFound. In both
         // cases the item from initialize is returned unchanged.
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // The third argument is 0 where pwfgetapplicationdata passes a process instance id,
         // because this read is not tied to an instance.
         AVAppData = WFData.AppData(context, AVProcessDefinitionId, 0, rows[0]);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVAppData = new SdtWFSDTAppData_WFSDTAppDataItem(context);
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessDefinitionId ;
      private string AVAppDataName ;
      private SdtWFSDTAppData_WFSDTAppDataItem AVAppData ;
      private short AVErrCode ;
   }

}
