/*
 * Writes any state string to a process definition and stamps its updated column with the current
 * local time. The number of rows changed decides the error code: none means no definition has that
 * prcdefid, which gives NotFound; otherwise the code is Ok.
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
   /// <summary>Sets the state of a process definition (E enabled, D disabled).</summary>
   public class pwfdtprcchgstate : GXProcedure
   {
      public pwfdtprcchgstate( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_ProcessId ,
                           string aP1_State ,
                           out short aP2_ErrCode )
      {
         this.AVProcessId = aP0_ProcessId;
         this.AVState = aP1_State;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The state is stored as given; unlike the enable and disable procedures, no particular
         // value such as E or D is enforced here.
         int n = WFData.Execute(context, "UPDATE wfprocessdefinition SET prcdefstate = @p0, updated = @p1 WHERE prcdefid = @p2", AVState, DateTime.Now, AVProcessId);
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private int AVProcessId ;
      private string AVState ;
      private short AVErrCode ;
   }

}
