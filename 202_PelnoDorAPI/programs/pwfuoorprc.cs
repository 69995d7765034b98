/*
 * Clears a user's out-of-office flag and substitute in wfuser.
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
   /// <summary>Marks a user back in the office (no substitute).</summary>
   public class pwfuoorprc : GXProcedure
   {
      public pwfuoorprc( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId )
      {
         this.AVUserId = aP0_UserId;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // Work items that went to the substitute are not moved back here. No error code is
         // returned when the userid matches no row.
         WFData.Execute(context, "UPDATE wfuser SET outofoffice = 0, substitute = '' WHERE userid = @p0", AVUserId);
      }

      public override void initialize( )
      {
      }

      private string AVUserId ;
   }

}
