using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Suspends a running process instance (its work items leave the worklists).</summary>
   public class pwfdtpisuspend : GXProcedure
   {
      public pwfdtpisuspend( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           out short aP1_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         initialize();
         executePrivate();
         aP1_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         object state = WFData.Scalar(context, "SELECT prcinststate FROM wfprocessinstance WHERE prcinstid = @p0", AVProcessInstanceId);
         if ( state == null )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         if ( WFData.Str(state) != WFData.StateRunning )
         {
            AVErrCode = WFData.InvalidState;
            return;
         }
         WFData.SetInstanceState(context, AVProcessInstanceId, WFData.Str(state), WFData.StateSuspended);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private short AVErrCode ;
   }

}
