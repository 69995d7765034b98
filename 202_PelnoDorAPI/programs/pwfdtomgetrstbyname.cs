/*
 * Checks that a value exists under a given organizational unit definition and returns the
 * composite id definition@name for it. After the session check, a single existence query over
 * wfrestriction decides both the error code and the output. Nothing is written.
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
   /// <summary>Finds an organizational unit by definition and name (its id is "definition@name").</summary>
   public class pwfdtomgetrstbyname : GXProcedure
   {
      public pwfdtomgetrstbyname( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Definition ,
                           string aP2_Name ,
                           out string aP3_Rstlocal ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVDefinition = aP1_Definition;
         this.AVName = aP2_Name;
         initialize();
         executePrivate();
         aP3_Rstlocal=this.AVRstlocal;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         // Both columns must match: definition is compared with rstdefname and name with rstvalue.
         // If no row matches, the result is NotFound.
         AVErrCode = WFData.Exists(context, "SELECT 1 FROM wfrestriction WHERE rstdefname = @p0 AND rstvalue = @p1", AVDefinition, AVName) ? WFData.Ok : WFData.NotFound;
         // The id is built only when the result is Ok. For example, definition "Sales" and name
         // "North" give "Sales@North"; otherwise the id stays empty. pwfdtpiaddrst and
         // pwfdtpiremrst split their input on '@' in this same format.
         AVRstlocal = AVErrCode == WFData.Ok ? AVDefinition + "@" + AVName : "";
      }

      public override void initialize( )
      {
         AVRstlocal = "";
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVDefinition ;
      private string AVName ;
      private string AVRstlocal ;
      private short AVErrCode ;
   }

}
