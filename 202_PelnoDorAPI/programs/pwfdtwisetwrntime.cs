/*
 * Stores a new warningtime on one work item with a single UPDATE. The DateTime passes through
 * WFData.DbDate before it is bound, as in pwfdtwisetdlntime. No code is returned, so an unknown id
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
   /// <summary>Sets the warningtime of a work item.</summary>
   public class pwfdtwisetwrntime : GXProcedure
   {
      public pwfdtwisetwrntime( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           DateTime aP1_Warning )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVWarning = aP1_Warning;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // This replaces whatever warning time was stored before.
         WFData.Execute(context, "UPDATE wfworkitem SET warningtime = @p0 WHERE workitemid = @p1", WFData.DbDate(AVWarning), AVWorkitemId);
      }

      public override void initialize( )
      {
      }

      private long AVWorkitemId ;
      private DateTime AVWarning ;
   }

}
