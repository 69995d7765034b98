/*
 * Returns the users who hold a given role, ordered by user id, by joining wfuser to the wfuserrole
 * link table. execute stores the inputs, resets the outputs in initialize, runs the query and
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
   /// <summary>Lists the users of a role.</summary>
   public class pwflistroleusers : GXProcedure
   {
      public pwflistroleusers( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_RoleId ,
                           out IGxCollection aP2_Users ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVRoleId = aP1_RoleId;
         initialize();
         executePrivate();
         aP2_Users=this.AVUsers;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The role id binds to @p0. A user appears once for each wfuserrole row linking them to
         // this role.
         AVUsers = WFData.Users(context, "SELECT " + WFData.UserColumns + " FROM wfuser u JOIN wfuserrole r ON r.userid = u.userid WHERE r.roleid = @p0 ORDER BY u.userid", AVRoleId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVUsers = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVRoleId ;
      private IGxCollection AVUsers ;
      private short AVErrCode ;
   }

}
