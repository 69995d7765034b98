/*
 * Moves one work item to a user through WFData.ChangeAssignment, which receives the item, the new
 * user, the UPDATE text and its parameters, and yields the returned code.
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
         // Parameters bind in order to @p0, @p1, @p2: user id, item id, StateNew. Because of the
         // state filter, this UPDATE doesn't change an item already past StateNew.
         AVErrCode = WFData.ChangeAssignment(context, AVWorkitemId, AVUserId, "UPDATE wfworkitem SET participantid = @p0 WHERE workitemid = @p1 AND workitemstate = @p2", AVUserId, AVWorkitemId, WFData.StateNew);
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
