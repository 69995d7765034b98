/*
 * Overwrites one user's password without asking for the current one, unlike pwfdtusrchgpwd.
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
   /// <summary>Sets the password of a user.</summary>
   public class pwfdtusrsetpassword : GXProcedure
   {
      public pwfdtusrsetpassword( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           string aP1_Password )
      {
         this.AVUserId = aP0_UserId;
         this.AVPassword = aP1_Password;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // No row count or error code comes back, so an unknown user id leaves no trace. The
         // stored value is what pwfdtserconnect compares at the next login.
         WFData.Execute(context, "UPDATE wfuser SET password = @p0 WHERE userid = @p1", AVPassword, AVUserId);
      }

      public override void initialize( )
      {
      }

      private string AVUserId ;
      private string AVPassword ;
   }

}
