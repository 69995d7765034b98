/*
 * Lists the application data definitions of the process definition behind a process instance.
 * executePrivate joins wfprocessinstance to wfappdatadef on prcdefid and orders the rows by data
 * name. WFData.AppData turns each row into a WFSDTAppDataItem, and it also receives the definition
 * id and the instance id. An unknown instance id gives an empty collection and still returns the
 * Ok code.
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
   /// <summary>Lists the relevant data of a process instance.</summary>
   public class pwflpiappdata : GXProcedure
   {
      public pwflpiappdata( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           out IGxCollection aP2_Apps ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessInstanceId = aP1_ProcessInstanceId;
         initialize();
         executePrivate();
         aP2_Apps=this.AVApps;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVApps = WFData.NewCollection(context, "WFSDTAppData.WFSDTAppDataItem");
         // Column order matters here. WFData.AppData receives the whole row, and the definition id
         // is read from index 6, which is i.prcdefid.
         foreach ( object[] r in WFData.Rows(context, "SELECT d.appdataname, d.appdatatype, d.appdatalength, d.appdatadimension, d.isconstant, d.constantvalue, i.prcdefid FROM wfprocessinstance i JOIN wfappdatadef d ON d.prcdefid = i.prcdefid WHERE i.prcinstid = @p0 ORDER BY d.appdataname", AVProcessInstanceId) )
         {
            AVApps.Add(WFData.AppData(context, WFData.Int(r[6]), AVProcessInstanceId, r));
         }
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVApps = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVProcessInstanceId ;
      private IGxCollection AVApps ;
      private short AVErrCode ;
   }

}
