/*
 * Returns one user's stored password from a single scalar query. There is no error code, so the
 * output alone carries the result.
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
   /// <summary>Gives the password of a user.</summary>
   public class pwfdtusrgetpassword : GXProcedure
   {
      public pwfdtusrgetpassword( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           out string aP1_Password )
      {
         this.AVUserId = aP0_UserId;
         initialize();
         executePrivate();
         aP1_Password=this.AVPassword;
      }

      void executePrivate( )
      {
         // The "" set in initialize is always overwritten here, so what an unknown user yields
         // depends on how WFData.Str treats the scalar's empty result.
         AVPassword = WFData.Str(WFData.Scalar(context, "SELECT password FROM wfuser WHERE userid = @p0", AVUserId));
      }

      public override void initialize( )
      {
         AVPassword = "";
      }

      private string AVUserId ;
      private string AVPassword ;
   }

}
