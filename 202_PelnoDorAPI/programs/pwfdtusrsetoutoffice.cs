/*
 * Writes an out-of-office value onto one user row, with no status returned.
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
   /// <summary>Sets the outofoffice of a user.</summary>
   public class pwfdtusrsetoutoffice : GXProcedure
   {
      public pwfdtusrsetoutoffice( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           short aP1_Outofoffice )
      {
         this.AVUserId = aP0_UserId;
         this.AVOutofoffice = aP1_Outofoffice;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // The short is stored as passed, with no range check. An unknown user id matches no row,
         // and the caller gets no sign of that, since execute has no output parameter.
         WFData.Execute(context, "UPDATE wfuser SET outofoffice = @p0 WHERE userid = @p1", AVOutofoffice, AVUserId);
      }

      public override void initialize( )
      {
      }

      private string AVUserId ;
      private short AVOutofoffice ;
   }

}
