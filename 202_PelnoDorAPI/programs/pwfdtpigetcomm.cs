/*
 * Returns the comments text stored on a process instance. There is no error code output, so
 * callers get only what WFData.Str makes of the query result.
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
   /// <summary>Gives the comments of a process instance.</summary>
   public class pwfdtpigetcomm : GXProcedure
   {
      public pwfdtpigetcomm( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_ProcessInstanceId ,
                           out string aP1_Comments )
      {
         this.AVProcessInstanceId = aP0_ProcessInstanceId;
         initialize();
         executePrivate();
         aP1_Comments=this.AVComments;
      }

      void executePrivate( )
      {
         // The single-column query result goes straight through WFData.Str into the output, with
         // no check on whether the instance exists.
         AVComments = WFData.Str(WFData.Scalar(context, "SELECT comments FROM wfprocessinstance WHERE prcinstid = @p0", AVProcessInstanceId));
      }

      public override void initialize( )
      {
         AVComments = "";
      }

      private long AVProcessInstanceId ;
      private string AVComments ;
   }

}
