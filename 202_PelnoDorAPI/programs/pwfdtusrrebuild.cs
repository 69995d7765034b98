using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Rebuilds the worklist of a user: worklists are read from the work items when asked (pwfgetworklist), so nothing is kept to rebuild; the user must exist.</summary>
   public class pwfdtusrrebuild : GXProcedure
   {
      public pwfdtusrrebuild( IGxContext context )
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
         AVErrCode = WFData.Exists(context, "SELECT 1 FROM wfuser WHERE userid = @p0", AVUserId) ? WFData.Ok : WFData.NotFound;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVUserId ;
      private short AVErrCode ;
   }

}
