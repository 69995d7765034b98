/*
 * Counts the work items assigned to one user that are still in WFData.StateNew, using one COUNT
 * query.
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
   /// <summary>Gives the number of open work items assigned to a user.</summary>
   public class pwfdtusrgetwload : GXProcedure
   {
      public pwfdtusrgetwload( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           out long aP1_Load )
      {
         this.AVUserId = aP0_UserId;
         initialize();
         executePrivate();
         aP1_Load=this.AVLoad;
      }

      void executePrivate( )
      {
         // COUNT(*) always yields a row, so an unknown user or one with no open items gives 0, not
         // an error. Items in any other state aren't counted, whoever holds them.
         AVLoad = WFData.Long(WFData.Scalar(context, "SELECT COUNT(*) FROM wfworkitem WHERE participantid = @p0 AND workitemstate = @p1", AVUserId, WFData.StateNew));
      }

      public override void initialize( )
      {
         AVLoad = 0;
      }

      private string AVUserId ;
      private long AVLoad ;
   }

}
