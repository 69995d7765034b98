/*
 * Deletes an organizational unit definition by name and then every row that refers to it, once the
 * session is valid. The definition row acts as the existence check: its delete count decides
 * between NotFound and going on.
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
   /// <summary>Removes an organizational unit definition with its units and their assignments.</summary>
   public class pwfdelrst : GXProcedure
   {
      public pwfdelrst( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Name ,
                           out short aP2_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVName = aP1_Name;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         // For an unknown name Execute returns 0, the code becomes NotFound, and the values, user
         // assignments and instance assignments are left as they are.
         int n = WFData.Execute(context, "DELETE FROM wfrestrictiondef WHERE rstdefname = @p0", AVName);
         if ( n == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Values, user assignments and instance assignments are all removed by definition name
         // alone, whatever their value; the code stays Ok from the session check.
         WFData.Execute(context, "DELETE FROM wfrestriction WHERE rstdefname = @p0", AVName);
         WFData.Execute(context, "DELETE FROM wfuserrestriction WHERE rstdefname = @p0", AVName);
         WFData.Execute(context, "DELETE FROM wfinstancerestriction WHERE rstdefname = @p0", AVName);
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVName ;
      private short AVErrCode ;
   }

}
