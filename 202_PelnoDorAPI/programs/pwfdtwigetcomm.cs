/*
 * Reads the comments column of one work item and returns it as text. execute stores the id, has
 * initialize reset the result to empty, runs the query through WFData.Scalar and WFData.Str, and
 * then copies the result to the out parameter.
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
   /// <summary>Gives the comments of a work item.</summary>
   public class pwfdtwigetcomm : GXProcedure
   {
      public pwfdtwigetcomm( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           out string aP1_Comments )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         // initialize runs after the input is stored, so it resets only the output.
         initialize();
         executePrivate();
         aP1_Comments=this.AVComments;
      }

      void executePrivate( )
      {
         AVComments = WFData.Str(WFData.Scalar(context, "SELECT comments FROM wfworkitem WHERE workitemid = @p0", AVWorkitemId));
      }

      public override void initialize( )
      {
         AVComments = "";
      }

      private long AVWorkitemId ;
      private string AVComments ;
   }

}
