using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Delegates an open work item of an activity that allows it to a role: a new work item of the activity, offered to the role, takes its place (the old one ends as delegated).</summary>
   public class pwfdtwidelegaterole : GXProcedure
   {
      public pwfdtwidelegaterole( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           int aP1_RoleId ,
                           out long aP2_NewworkitemId ,
                           out short aP3_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVRoleId = aP1_RoleId;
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
         WFData.Execute(context, "UPDATE wfworkitem SET roleid = @p0 WHERE workitemid = @p1", AVRoleId, AVNewworkitemId);
         WFData.SetWorkitemState(context, AVWorkitemId, WFData.StateNew, WFData.StateDelegated);
      }

      public override void initialize( )
      {
         AVNewworkitemId = 0;
         AVErrCode = 0;
      }

      private long AVWorkitemId ;
      private int AVRoleId ;
      private long AVNewworkitemId ;
      private short AVErrCode ;
   }

}
