/*
 * Moves an open work item from one user to another with a guarded update. WFData.ChangeAssignment
 * runs that update and returns the error code; it is also given the work item id and the target
 * user.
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
   /// <summary>Moves an open work item from one user to another.</summary>
   public class pwfdtwireassign : GXProcedure
   {
      public pwfdtwireassign( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           string aP1_SourceId ,
                           string aP2_TargetId ,
                           out short aP3_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVSourceId = aP1_SourceId;
         this.AVTargetId = aP2_TargetId;
         initialize();
         executePrivate();
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The WHERE clause changes the row only while it is still in WFData.StateNew and still
         // held by the source user. For example, if the item is held by U2 and the source given is
         // U1, no row matches. Parameters bind in this order: target, work item, state, source.
         AVErrCode = WFData.ChangeAssignment(context, AVWorkitemId, AVTargetId, "UPDATE wfworkitem SET participantid = @p0 WHERE workitemid = @p1 AND workitemstate = @p2 AND participantid = @p3", AVTargetId, AVWorkitemId, WFData.StateNew, AVSourceId);
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVWorkitemId ;
      private string AVSourceId ;
      private string AVTargetId ;
      private short AVErrCode ;
   }

}
