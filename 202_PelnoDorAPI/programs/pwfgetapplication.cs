/*
 * Reads one application by its GUID and returns it with an error code. execute stores the GUID,
 * initialize creates an empty application object, and executePrivate replaces that object only
 * when the row exists.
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
   /// <summary>Reads an application.</summary>
   public class pwfgetapplication : GXProcedure
   {
      public pwfgetapplication( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_ApplicationGuid ,
                           out SdtWFSDTApplication aP2_Application ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVApplicationGuid = aP1_ApplicationGuid;
         initialize();
         executePrivate();
         aP2_Application=this.AVApplication;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         List<object[]> rows = WFData.Rows(context, "SELECT appguid, appname, fullname, filename, isrule, apptype FROM wfapplication WHERE appguid = @p0", AVApplicationGuid);
         // When there is no row the code is NotFound. The early return leaves the empty object
         // from initialize as the output, so callers must test the code rather than test for null.
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Only rows[0] is used, so if several rows share the GUID, the rest are ignored.
         AVApplication = WFData.Application(context, rows[0]);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVApplication = new SdtWFSDTApplication(context);
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVApplicationGuid ;
      private SdtWFSDTApplication AVApplication ;
      private short AVErrCode ;
   }

}
