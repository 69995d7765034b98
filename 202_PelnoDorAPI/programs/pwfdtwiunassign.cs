/*
 * Clears the user of an open work item by setting participantid to an empty string. The work goes
 * through WFData.ChangeAssignment with an empty target user, which returns the error code.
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
   /// <summary>Takes an open work item from its user: it is offered to its role again.</summary>
   public class pwfdtwiunassign : GXProcedure
   {
      public pwfdtwiunassign( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           out short aP1_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         initialize();
         executePrivate();
         aP1_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Only a row in WFData.StateNew is changed, whoever holds it; unlike pwfdtwireassign,
         // there is no check on the current user.
         AVErrCode = WFData.ChangeAssignment(context, AVWorkitemId, "", "UPDATE wfworkitem SET participantid = '' WHERE workitemid = @p0 AND workitemstate = @p1", AVWorkitemId, WFData.StateNew);
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVWorkitemId ;
      private short AVErrCode ;
   }

}
