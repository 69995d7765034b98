/*
 * Sets the eventsenabled value of a session row in wfsession to the short passed in. execute
 * stores both arguments and runs one UPDATE, with no session check and no error code.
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
   /// <summary>Sets the session's eventsenabled flag.</summary>
   public class pwfdtersetenbevn : GXProcedure
   {
      public pwfdtersetenbevn( IGxContext context )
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
         // The changed-row count is not read, so an unknown session id goes unreported. This
         // matches pwfdtdrsetenbdocs, which writes the documentsenabled column instead.
         WFData.Execute(context, "UPDATE wfsession SET eventsenabled = @p0 WHERE sessionid = @p1", AVEnable, AVSession);
      }

      public override void initialize( )
      {
      }

      private string AVSession ;
      private short AVEnable ;
   }

}
