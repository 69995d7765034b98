/*
 * Writes the given autocommit value onto one session row with a single UPDATE keyed by session id,
 * and reports nothing back.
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
   /// <summary>Sets the session's autocommit flag.</summary>
   public class pwfdtsersetac : GXProcedure
   {
      public pwfdtsersetac( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           short aP1_Autocommit )
      {
         this.AVSession = aP0_Session;
         this.AVAutocommit = aP1_Autocommit;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // No status is returned, so an unknown session id matches no row and the call ends
         // quietly. The value is stored without a range check: 2 would be kept as 2.
         WFData.Execute(context, "UPDATE wfsession SET autocommit = @p0 WHERE sessionid = @p1", AVAutocommit, AVSession);
      }

      public override void initialize( )
      {
      }

      private string AVSession ;
      private short AVAutocommit ;
   }

}
