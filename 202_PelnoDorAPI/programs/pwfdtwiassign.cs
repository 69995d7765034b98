using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Assigns an open work item to a user.</summary>
   public class pwfdtwiassign : GXProcedure
   {
      public pwfdtwiassign( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           string aP1_UserId ,
                           out short aP2_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVUserId = aP1_UserId;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         string old = WFData.Str(WFData.Scalar(context, "SELECT participantid FROM wfworkitem WHERE workitemid = @p0 AND workitemstate = @p1", AVWorkitemId, WFData.StateNew));
         int n = WFData.Execute(context, "UPDATE wfworkitem SET participantid = @p0 WHERE workitemid = @p1 AND workitemstate = @p2", AVUserId, AVWorkitemId, WFData.StateNew);
         if ( n == 0 )
         {
            AVErrCode = WFData.Exists(context, "SELECT 1 FROM wfworkitem WHERE workitemid = @p0", AVWorkitemId) ? WFData.InvalidState : WFData.NotFound;
            return;
         }
         WFData.LogEvent(context, WFData.EventAssignmentChange, AVWorkitemId.ToString(), 0, "", "", old, AVUserId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVWorkitemId ;
      private string AVUserId ;
      private short AVErrCode ;
   }

}
