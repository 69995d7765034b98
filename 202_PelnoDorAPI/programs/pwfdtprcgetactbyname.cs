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
   /// <summary>Finds an activity of a process definition by its taskname; the activity goes back as "definition@activity".</summary>
   public class pwfdtprcgetactbyname : GXProcedure
   {
      public pwfdtprcgetactbyname( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtprcgetactbyname( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_ProcessId ,
                           string aP1_Name ,
                           out string aP2_Activity ,
                           out short aP3_ErrCode )
      {
         this.AVProcessId = aP0_ProcessId;
         this.AVName = aP1_Name;
         initialize();
         executePrivate();
         cleanup();
         aP2_Activity=this.AVActivity;
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( int aP0_ProcessId ,
                           string aP1_Name ,
                           out string aP2_Activity )
      {
         short aP3_ErrCode;
         execute(aP0_ProcessId, aP1_Name, out aP2_Activity,  out aP3_ErrCode);
         return aP3_ErrCode ;
      }

      void executePrivate( )
      {
         object id = WFData.Scalar(context, "SELECT taskid FROM wftask WHERE prcdefid = @p0 AND taskname = @p1", AVProcessId, AVName);
         AVErrCode = id == null ? WFData.NotFound : WFData.Ok;
         AVActivity = id == null ? "" : AVProcessId.ToString() + "@" + WFData.Short(id).ToString();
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
         AVActivity = "";
         AVErrCode = 0;
      }

      private int AVProcessId ;
      private string AVName ;
      private string AVActivity ;
      private short AVErrCode ;
   }

}
