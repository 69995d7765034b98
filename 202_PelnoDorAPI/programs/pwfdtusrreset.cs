using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>
   /// Resets a user's password: it is replaced by a new one made at random, which the caller reads back through
   /// User.Password (pwfdtusrgetpassword) to hand on; NotFound when there is no such user.
   /// </summary>
   public class pwfdtusrreset : GXProcedure
   {
      public pwfdtusrreset( IGxContext context )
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
         int changed = WFData.Execute(context, "UPDATE wfuser SET password = @p0 WHERE userid = @p1", Guid.NewGuid().ToString("N").Substring(0, 8), AVUserId);
         AVErrCode = changed == 0 ? WFData.NotFound : WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVUserId ;
      private short AVErrCode ;
   }

}
