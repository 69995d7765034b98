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
   /// <summary>Runs an ended process instance again from the activity given ("definition@activity").</summary>
   public class pwfdtpireactivate : GXProcedure
   {
      public pwfdtpireactivate( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtpireactivate( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_ActivityId ,
                           out short aP2_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVActivityId = aP1_ActivityId;
         initialize();
         executePrivate();
         cleanup();
         aP2_ErrCode=this.AVErrCode;
      }

      public short executeUdp( long aP0_ProcessInstanceId ,
                           string aP1_ActivityId )
      {
         short aP2_ErrCode;
         execute(aP0_ProcessInstanceId, aP1_ActivityId,  out aP2_ErrCode);
         return aP2_ErrCode ;
      }

      void executePrivate( )
      {
         List<object[]> rows = WFData.Rows(context, "SELECT prcdefid, prcinststate FROM wfprocessinstance WHERE prcinstid = @p0", AVProcessInstanceId);
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         string state = WFData.Str(rows[0][1]);
         if ( state != WFData.StateCompleted && state != WFData.StateAborted )
         {
            AVErrCode = WFData.InvalidState;
            return;
         }
         WFData.SetInstanceState(context, AVProcessInstanceId, state, WFData.StateRunning);
         WFData.CreateWorkitem(context, AVProcessInstanceId, WFData.Int(rows[0][0]), short.Parse(AVActivityId.Split('@')[1]), 0);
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
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private string AVActivityId ;
      private short AVErrCode ;
   }

}
