/*
 * Sets the documentsenabled value of a session row in wfsession to the short passed in. execute
 * stores both arguments and runs a single UPDATE, with no error code and no session check.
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
   /// <summary>Sets the session's documentsenabled flag.</summary>
   public class pwfdtdrsetenbdocs : GXProcedure
   {
      public pwfdtdrsetenbdocs( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           short aP1_Enable )
      {
         this.AVSession = aP0_Session;
         this.AVEnable = aP1_Enable;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // The changed-row count from Execute is not read, so an unknown session id changes
         // nothing and the caller is not told. Any short value is stored as given.
         WFData.Execute(context, "UPDATE wfsession SET documentsenabled = @p0 WHERE sessionid = @p1", AVEnable, AVSession);
      }

      public override void initialize( )
      {
      }

      private string AVSession ;
      private short AVEnable ;
   }

}
