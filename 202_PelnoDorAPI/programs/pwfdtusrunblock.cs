/*
 * Clears a user's blocked flag by setting it to 0, and maps the updated-row count to NotFound or
 * Ok.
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
   /// <summary>Unblocks a user.</summary>
   public class pwfdtusrunblock : GXProcedure
   {
      public pwfdtusrunblock( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           out short aP1_ErrCode )
      {
         this.AVUserId = aP0_UserId;
         initialize();
         executePrivate();
         aP1_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Afterwards, pwfdtserconnect's blocked test, which looks only for 1, no longer stops the
         // user. A count of 0 from Execute is reported as NotFound.
         int n = WFData.Execute(context, "UPDATE wfuser SET blocked = 0 WHERE userid = @p0", AVUserId);
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVUserId ;
      private short AVErrCode ;
   }

}
