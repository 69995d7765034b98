/*
 * Returns previousworkitemid of one work item, converted to a long by WFData.Long. The
 * single-column query goes through WFData.Scalar, and initialize sets the result to 0 before the
 * query runs.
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
   /// <summary>Gives the work item whose completion opened this one (0 for one that the instance's start opened).</summary>
   public class pwfdtwigetprevious : GXProcedure
   {
      public pwfdtwigetprevious( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           out long aP1_PreviousWorkitemId )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         initialize();
         executePrivate();
         aP1_PreviousWorkitemId=this.AVPreviousWorkitemId;
      }

      void executePrivate( )
      {
         // previousworkitemid is the link in this same table that pwfdtwiundo and
         // pwfdtwigetpreviousactivity also follow.
         AVPreviousWorkitemId = WFData.Long(WFData.Scalar(context, "SELECT previousworkitemid FROM wfworkitem WHERE workitemid = @p0", AVWorkitemId));
      }

      public override void initialize( )
      {
         AVPreviousWorkitemId = 0;
      }

      private long AVWorkitemId ;
      private long AVPreviousWorkitemId ;
   }

}
