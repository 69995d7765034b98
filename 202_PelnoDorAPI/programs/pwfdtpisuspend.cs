/*
 * Suspends a process instance with one call to WFData.ChangeInstanceState, passing StateSuspended
 * and StateRunning, and returns that call's result unchanged as the error code. No other check or
 * update happens here, so WFData.ChangeInstanceState decides which transitions are valid.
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
         AVErrCode = WFData.ChangeInstanceState(context, AVProcessInstanceId, WFData.StateSuspended, WFData.StateRunning);
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVProcessInstanceId ;
      private short AVErrCode ;
   }

}
