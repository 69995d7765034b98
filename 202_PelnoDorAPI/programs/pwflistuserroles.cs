/*
 * Returns the roles assigned to one user, ordered by role id, by joining the wfuserrole link rows
 * to wfrole. execute stores the inputs, resets the outputs in initialize, runs the query and
 * copies the collection and error code out.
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
   /// <summary>Lists the roles of a user.</summary>
   public class pwflistuserroles : GXProcedure
   {
      public pwflistuserroles( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_UserId ,
                           out IGxCollection aP2_Roles ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVUserId = aP1_UserId;
         initialize();
         executePrivate();
         aP2_Roles=this.AVRoles;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The user id binds to @p0. The selected columns are the same roleid and rolename pair
         // that the other role listings pass to WFData.Roles.
         AVRoles = WFData.Roles(context, "SELECT r.roleid, r.rolename FROM wfuserrole u JOIN wfrole r ON r.roleid = u.roleid WHERE u.userid = @p0 ORDER BY r.roleid", AVUserId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVRoles = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVUserId ;
      private IGxCollection AVRoles ;
      private short AVErrCode ;
   }

}
