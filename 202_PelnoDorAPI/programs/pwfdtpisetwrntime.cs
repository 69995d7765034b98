/*
 * Sets the warningtime of one process instance, matched on prcinstid, in a single update. It works
 * like the deadline setter: execute stores the id and the date, and executePrivate converts the
 * date with WFData.DbDate and runs the statement. No result or error code is returned.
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
   /// <summary>Sets the warningtime of a process instance.</summary>
   public class pwfdtpisetwrntime : GXProcedure
   {
      public pwfdtpisetwrntime( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           DateTime aP1_Warning )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVWarning = aP1_Warning;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         WFData.Execute(context, "UPDATE wfprocessinstance SET warningtime = @p0 WHERE prcinstid = @p1", WFData.DbDate(AVWarning), AVProcessInstanceId);
      }

      public override void initialize( )
      {
      }

      private long AVProcessInstanceId ;
      private DateTime AVWarning ;
   }

}
