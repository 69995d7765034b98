/*
 * Deletes one value of an organizational unit definition, identified by definition name and value,
 * and then the user and instance assignments of that same pair. The session is checked first, and
 * the wfrestriction delete serves as the existence check.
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
   /// <summary>Removes an organizational unit (a value of a definition) and its assignments.</summary>
   public class pwfdelrstval : GXProcedure
   {
      public pwfdelrstval( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Definition ,
                           string aP2_Name ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVDefinition = aP1_Definition;
         this.AVName = aP2_Name;
         initialize();
         executePrivate();
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         // A pair that is not in wfrestriction gives NotFound; for example, deleting value North
         // of definition Region when only South exists removes 0 rows and stops here.
         int n = WFData.Execute(context, "DELETE FROM wfrestriction WHERE rstdefname = @p0 AND rstvalue = @p1", AVDefinition, AVName);
         if ( n == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // Assignments are matched on both definition and value, so assignments of other values of
         // the same definition stay.
         WFData.Execute(context, "DELETE FROM wfuserrestriction WHERE rstdefname = @p0 AND rstvalue = @p1", AVDefinition, AVName);
         WFData.Execute(context, "DELETE FROM wfinstancerestriction WHERE rstdefname = @p0 AND rstvalue = @p1", AVDefinition, AVName);
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVDefinition ;
      private string AVName ;
      private short AVErrCode ;
   }

}
