using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Lists the relevant data of a process instance.</summary>
   public class pwflpiappdata : GXProcedure
   {
      public pwflpiappdata( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwflpiappdata( IGxContext context )
      {
         this.context = context;
         IsMain = false;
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
         cleanup();
         aP2_Apps=this.AVApps;
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           out IGxCollection aP2_Apps )
      {
         short aP3_ErrCode;
         execute(aP0_Session, aP1_ProcessInstanceId, out aP2_Apps,  out aP3_ErrCode);
         return aP3_ErrCode ;
      }

      void executePrivate( )
      {
         AVApps = WFData.NewCollection(context, "WFSDTAppData.WFSDTAppDataItem");
         foreach ( object[] r in WFData.Rows(context, "SELECT d.appdataname, d.appdatatype, d.appdatalength, d.appdatadimension, d.isconstant, d.constantvalue, i.prcdefid FROM wfprocessinstance i JOIN wfappdatadef d ON d.prcdefid = i.prcdefid WHERE i.prcinstid = @p0 ORDER BY d.appdataname", AVProcessInstanceId) )
         {
            AVApps.Add(WFData.AppData(context, WFData.Int(r[6]), AVProcessInstanceId, r));
         }
         AVErrCode = WFData.Ok;
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CommitDataStores();
            context.CloseConnections();
         }
         exitApplication();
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
