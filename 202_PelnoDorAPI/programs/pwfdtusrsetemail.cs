/*
 * Stores a new email for one user with a single UPDATE and returns nothing.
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
   /// <summary>Sets the email of a user.</summary>
   public class pwfdtusrsetemail : GXProcedure
   {
      public pwfdtusrsetemail( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           string aP1_Email )
      {
         this.AVUserId = aP0_UserId;
         this.AVEmail = aP1_Email;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // The address is written as given, with no format check. An unknown user id matches no
         // row, and the call still ends without any sign.
         WFData.Execute(context, "UPDATE wfuser SET email = @p0 WHERE userid = @p1", AVEmail, AVUserId);
      }

      public override void initialize( )
      {
      }

      private string AVUserId ;
      private string AVEmail ;
   }

}
