using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Delegates an open work item of an activity that allows it to a user: a new work item of the activity, assigned to the user, takes its place (the old one ends as delegated).</summary>
   public class pwfdtwidelegateuser : GXProcedure
   {
      public pwfdtwidelegateuser( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           string aP1_UserId ,
                           out long aP2_NewworkitemId ,
                           out short aP3_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVUserId = aP1_UserId;
         initialize();
         executePrivate();
         aP2_NewworkitemId=this.AVNewworkitemId;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         string participant;
         AVErrCode = WFData.CreateWorkitemFrom(context, AVWorkitemId, "candelegate", out AVNewworkitemId, out participant);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         WFData.Execute(context, "UPDATE wfworkitem SET participantid = @p0 WHERE workitemid = @p1", AVUserId, AVNewworkitemId);
         WFData.SetWorkitemState(context, AVWorkitemId, WFData.StateNew, WFData.StateDelegated);
         WFData.LogEvent(context, WFData.EventAssignmentChange, AVNewworkitemId.ToString(), 0, "", "", participant, AVUserId);
      }

      public override void initialize( )
      {
         AVNewworkitemId = 0;
         AVErrCode = 0;
      }

      private long AVWorkitemId ;
      private string AVUserId ;
      private long AVNewworkitemId ;
      private short AVErrCode ;
   }

}
