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
   /// <summary>Sets the state of a process instance.</summary>
   public class pwfdtpichgstate : GXProcedure
   {
      public pwfdtpichgstate( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtpichgstate( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_State ,
                           out short aP2_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVState = aP1_State;
         initialize();
         executePrivate();
         cleanup();
         aP2_ErrCode=this.AVErrCode;
      }

      public short executeUdp( long aP0_ProcessInstanceId ,
                           string aP1_State )
      {
         short aP2_ErrCode;
         execute(aP0_ProcessInstanceId, aP1_State,  out aP2_ErrCode);
         return aP2_ErrCode ;
      }

      void executePrivate( )
      {
         object state = WFData.Scalar(context, "SELECT prcinststate FROM wfprocessinstance WHERE prcinstid = @p0", AVProcessInstanceId);
         if ( state == null )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         if ( false )
         {
            AVErrCode = WFData.InvalidState;
            return;
         }
         WFData.SetInstanceState(context, AVProcessInstanceId, WFData.Str(state), AVState);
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
      private string AVState ;
      private short AVErrCode ;
   }

}
