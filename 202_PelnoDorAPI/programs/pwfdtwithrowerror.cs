/*
 * Writes an error text into the errormessage column of one work item and reports whether a row was
 * touched. The affected-row count that WFData.Execute returns becomes the result code.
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
   /// <summary>Records an error on a work item.</summary>
   public class pwfdtwithrowerror : GXProcedure
   {
      public pwfdtwithrowerror( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_WorkitemId ,
                           string aP1_StrError ,
                           out short aP2_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVStrError = aP1_StrError;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         int n = WFData.Execute(context, "UPDATE wfworkitem SET errormessage = @p0 WHERE workitemid = @p1", AVStrError, AVWorkitemId);
         // Zero rows means no work item has that id, so the code is WFData.NotFound; any other
         // count gives WFData.Ok.
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private long AVWorkitemId ;
      private string AVStrError ;
      private short AVErrCode ;
   }

}
