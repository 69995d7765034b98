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
   /// <summary>Gives the (first) value of a relevant datum of a process instance.</summary>
   public class pwfdtpigetappdatabyname : GXProcedure
   {
      public pwfdtpigetappdatabyname( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtpigetappdatabyname( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_Name ,
                           out string aP2_Val ,
                           out short aP3_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVName = aP1_Name;
         initialize();
         executePrivate();
         cleanup();
         aP2_Val=this.AVVal;
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( long aP0_ProcessInstanceId ,
                           string aP1_Name ,
                           out string aP2_Val )
      {
         short aP3_ErrCode;
         execute(aP0_ProcessInstanceId, aP1_Name, out aP2_Val,  out aP3_ErrCode);
         return aP3_ErrCode ;
      }

      void executePrivate( )
      {
         object value = WFData.Scalar(context, "SELECT appdatavalue FROM wfappdata WHERE prcinstid = @p0 AND appdataname = @p1 ORDER BY appdataindex LIMIT 1", AVProcessInstanceId, AVName);
         AVErrCode = value == null ? WFData.NotFound : WFData.Ok;
         AVVal = WFData.Str(value);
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
         AVVal = "";
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private string AVName ;
      private string AVVal ;
      private short AVErrCode ;
   }

}
