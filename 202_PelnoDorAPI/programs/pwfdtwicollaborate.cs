using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Asks a user to collaborate on an open work item of an activity that allows it: a work item of the activity is opened for the user beside it, and ends without routing the instance.</summary>
   public class pwfdtwicollaborate : GXProcedure
   {
      public pwfdtwicollaborate( IGxContext context )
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
         AVErrCode = WFData.CreateWorkitemFrom(context, AVWorkitemId, "cancollaborate", out AVNewworkitemId, out participant);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         WFData.Execute(context, "UPDATE wfworkitem SET participantid = @p0, collaborationof = @p1 WHERE workitemid = @p2", AVUserId, AVWorkitemId, AVNewworkitemId);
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
