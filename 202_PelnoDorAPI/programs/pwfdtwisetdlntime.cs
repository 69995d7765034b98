/*
 * Stores a new deadlinetime on one work item with a single UPDATE. The DateTime passes through
 * WFData.DbDate before it is bound, as in pwfdtwisetwrntime. No code is returned, so an unknown id
 * changes nothing and the caller is not told.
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
   /// <summary>Sets the deadlinetime of a work item.</summary>
   public class pwfdtwisetdlntime : GXProcedure
   {
      public pwfdtwisetdlntime( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           DateTime aP1_Deadline )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVDeadline = aP1_Deadline;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // This replaces whatever deadline was stored before.
         WFData.Execute(context, "UPDATE wfworkitem SET deadlinetime = @p0 WHERE workitemid = @p1", WFData.DbDate(AVDeadline), AVWorkitemId);
      }

      public override void initialize( )
      {
      }

      private long AVWorkitemId ;
      private DateTime AVDeadline ;
   }

}
