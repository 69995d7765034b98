/*
 * Replaces one user's username with a single UPDATE and returns no result.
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
   /// <summary>Sets the username of a user.</summary>
   public class pwfdtusrsetname : GXProcedure
   {
      public pwfdtusrsetname( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           string aP1_Name )
      {
         this.AVUserId = aP0_UserId;
         this.AVName = aP1_Name;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // Only username changes; userid, the key every other procedure filters on, stays as it
         // was. No uniqueness check is made here, so whether two users can share a name depends on
         // the table.
         WFData.Execute(context, "UPDATE wfuser SET username = @p0 WHERE userid = @p1", AVName, AVUserId);
      }

      public override void initialize( )
      {
      }

      private string AVUserId ;
      private string AVName ;
   }

}
