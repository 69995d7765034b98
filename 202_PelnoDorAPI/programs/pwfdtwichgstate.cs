/*
 * Reads a work item's current state, then passes both the old and the new state to
 * WFData.SetWorkitemState. A missing item ends with NotFound before any change is made.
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
   /// <summary>Sets the state of a work item.</summary>
   public class pwfdtwichgstate : GXProcedure
   {
      public pwfdtwichgstate( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           string aP1_State ,
                           out short aP2_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVState = aP1_State;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // This read serves two ends: a null scalar shows that the item doesn't exist, and the old
         // state becomes SetWorkitemState's third argument.
         object state = WFData.Scalar(context, "SELECT workitemstate FROM wfworkitem WHERE workitemid = @p0", AVWorkitemId);
         if ( state == null )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // AVState isn't checked here: whatever string is given goes to SetWorkitemState, and Ok
         // is set after that call returns.
         WFData.SetWorkitemState(context, AVWorkitemId, WFData.Str(state), AVState);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVWorkitemId ;
      private string AVState ;
      private short AVErrCode ;
   }

}
