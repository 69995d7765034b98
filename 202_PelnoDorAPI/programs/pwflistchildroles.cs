/*
 * Reads the roles whose parent is the given role and returns them in role id order with Ok. Only
 * direct children come back, because the query matches parentroleid alone and goes no further down
 * the hierarchy.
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
   /// <summary>Lists the children of a role.</summary>
   public class pwflistchildroles : GXProcedure
   {
      public pwflistchildroles( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           int aP1_RoleId ,
                           out IGxCollection aP2_Roles ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVRoleId = aP1_RoleId;
         initialize();
         executePrivate();
         aP2_Roles=this.AVRoles;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // A role with no children, or an id that matches no row, gives an empty collection and
         // still Ok.
         AVRoles = WFData.Roles(context, "SELECT roleid, rolename FROM wfrole WHERE parentroleid = @p0 ORDER BY roleid", AVRoleId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVRoles = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private int AVRoleId ;
      private IGxCollection AVRoles ;
      private short AVErrCode ;
   }

}
