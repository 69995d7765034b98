/*
 * Sets a process instance to the requested state, with no session check. The validation, the
 * lookup and the error code all come from WFData.ChangeInstanceState; this procedure only passes
 * the id and the state through.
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
   /// <summary>Sets the state of a process instance.</summary>
   public class pwfdtpichgstate : GXProcedure
   {
      public pwfdtpichgstate( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           string aP1_State ,
                           out short aP2_ErrCode )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVState = aP1_State;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // No expected current state is passed here. pwfdtpiresume, by contrast, passes
         // StateSuspended as an extra argument.
         AVErrCode = WFData.ChangeInstanceState(context, AVProcessInstanceId, AVState);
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
