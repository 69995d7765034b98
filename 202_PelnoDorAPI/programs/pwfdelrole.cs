/*
 * Deletes a role and then its dependent rows, after validating the session. The role row is
 * deleted first and its row count gates the rest, so an unknown id returns NotFound without
 * touching memberships, task offers or child roles.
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
   /// <summary>Removes a role from the organizational model, with its users' memberships and its activities' offers.</summary>
   public class pwfdelrole : GXProcedure
   {
      public pwfdelrole( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_Id ,
                           out short aP2_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVId = aP1_Id;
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
         int n = WFData.Execute(context, "DELETE FROM wfrole WHERE roleid = @p0", AVId);
         if ( n == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         // These run only after the role row was found; their counts are ignored, so a role with
         // no members or offers still ends with Ok.
         WFData.Execute(context, "DELETE FROM wfuserrole WHERE roleid = @p0", AVId);
         WFData.Execute(context, "DELETE FROM wftaskrole WHERE roleid = @p0", AVId);
         // Roles whose parentroleid was the removed id are reset to 0, so none keeps pointing at a
         // role that no longer exists.
         WFData.Execute(context, "UPDATE wfrole SET parentroleid = 0 WHERE parentroleid = @p0", AVId);
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVId ;
      private short AVErrCode ;
   }

}
