/*
 * Stores a deadline on one process instance by updating its deadlinetime column where prcinstid
 * matches. execute copies the instance id and the date into fields, and executePrivate runs the
 * update. Nothing is returned, so zero matched rows are not reported.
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
   /// <summary>Sets the deadlinetime of a process instance.</summary>
   public class pwfdtpisetdlntime : GXProcedure
   {
      public pwfdtpisetdlntime( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           DateTime aP1_Deadline )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         this.AVDeadline = aP1_Deadline;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // The DateTime goes through WFData.DbDate before it is bound, the same conversion the
         // warning-time setter uses.
         WFData.Execute(context, "UPDATE wfprocessinstance SET deadlinetime = @p0 WHERE prcinstid = @p1", WFData.DbDate(AVDeadline), AVProcessInstanceId);
      }

      public override void initialize( )
      {
      }

      private long AVProcessInstanceId ;
      private DateTime AVDeadline ;
   }

}
