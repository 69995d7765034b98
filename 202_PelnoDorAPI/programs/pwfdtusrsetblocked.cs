/*
 * Writes whatever blocked value the caller gives onto one user row, with no status output.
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
   /// <summary>Sets the blocked of a user.</summary>
   public class pwfdtusrsetblocked : GXProcedure
   {
      public pwfdtusrsetblocked( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           short aP1_Blocked )
      {
         this.AVUserId = aP0_UserId;
         this.AVBlocked = aP1_Blocked;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // Unlike pwfdtusrblock, this reports nothing, so an unknown user passes unnoticed. Values
         // aren't limited to 0 and 1, and pwfdtserconnect treats only 1 as blocked, so 2 still
         // lets the user log in.
         WFData.Execute(context, "UPDATE wfuser SET blocked = @p0 WHERE userid = @p1", AVBlocked, AVUserId);
      }

      public override void initialize( )
      {
      }

      private string AVUserId ;
      private short AVBlocked ;
   }

}
