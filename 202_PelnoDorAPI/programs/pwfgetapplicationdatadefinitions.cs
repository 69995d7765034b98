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
   /// <summary>Lists the relevant data that a process definition declares.</summary>
   public class pwfgetapplicationdatadefinitions : GXProcedure
   {
      public pwfgetapplicationdatadefinitions( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfgetapplicationdatadefinitions( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           int aP1_ProcessId ,
                           out IGxCollection aP2_AppData ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessId = aP1_ProcessId;
         initialize();
         executePrivate();
         cleanup();
         aP2_AppData=this.AVAppData;
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           int aP1_ProcessId ,
                           out IGxCollection aP2_AppData )
      {
         short aP3_ErrCode;
         execute(aP0_Session, aP1_ProcessId, out aP2_AppData,  out aP3_ErrCode);
         return aP3_ErrCode ;
      }

      void executePrivate( )
      {
         AVAppData = WFData.NewCollection(context, "WFSDTAppData.WFSDTAppDataItem");
         foreach ( object[] r in WFData.Rows(context, "SELECT appdataname, appdatatype, appdatalength, appdatadimension, isconstant, constantvalue FROM wfappdatadef WHERE prcdefid = @p0 ORDER BY appdataname", AVProcessId) )
         {
            AVAppData.Add(WFData.AppData(context, AVProcessId, 0, r));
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
         AVAppData = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVProcessId ;
      private IGxCollection AVAppData ;
      private short AVErrCode ;
   }

}
