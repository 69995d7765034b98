/*
 * Writes the given autorebuild value onto one session row with a single UPDATE keyed by session
 * id, with no output.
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
   /// <summary>Sets the session's autorebuild flag.</summary>
   public class pwfdtsersetrblwrklst : GXProcedure
   {
      public pwfdtsersetrblwrklst( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           short aP1_Autorebuild )
      {
         this.AVSession = aP0_Session;
         this.AVAutorebuild = aP1_Autorebuild;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // No status comes back, so an unknown session id changes nothing without any sign. The
         // flag is stored as passed, with no limit to 0 and 1.
         WFData.Execute(context, "UPDATE wfsession SET autorebuild = @p0 WHERE sessionid = @p1", AVAutorebuild, AVSession);
      }

      public override void initialize( )
      {
      }

      private string AVSession ;
      private short AVAutorebuild ;
   }

}
