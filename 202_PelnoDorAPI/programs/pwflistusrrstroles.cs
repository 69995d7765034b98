/*
 * Returns the roles under which a user holds one particular organizational unit, ordered by role
 * id. execute stores the user id, definition name and unit name, then resets the outputs. A single
 * query joins the user's wfuserrestriction rows to wfrole, and the collection and error code are
 * copied out.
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
   /// <summary>Lists the roles for which a user has an organizational unit.</summary>
   public class pwflistusrrstroles : GXProcedure
   {
      public pwflistusrrstroles( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_UserId ,
                           string aP2_OrganizationalunitOrganizationalUnitDefinitionName ,
                           string aP3_OrganizationalunitName ,
                           out IGxCollection aP4_Rstrols ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVUserId = aP1_UserId;
         this.AVOrganizationalunitOrganizationalUnitDefinitionName = aP2_OrganizationalunitOrganizationalUnitDefinitionName;
         this.AVOrganizationalunitName = aP3_OrganizationalunitName;
         initialize();
         executePrivate();
         aP4_Rstrols=this.AVRstrols;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Values bind in order: the user id to @p0, the definition name to @p1 and the unit name
         // to @p2, so the argument order must match the placeholders. Both names are needed
         // because a unit is matched on the pair.
         AVRstrols = WFData.Roles(context, "SELECT r.roleid, r.rolename FROM wfuserrestriction u JOIN wfrole r ON r.roleid = u.roleid WHERE u.userid = @p0 AND u.rstdefname = @p1 AND u.rstvalue = @p2 ORDER BY r.roleid", AVUserId, AVOrganizationalunitOrganizationalUnitDefinitionName, AVOrganizationalunitName);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVRstrols = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVUserId ;
      private string AVOrganizationalunitOrganizationalUnitDefinitionName ;
      private string AVOrganizationalunitName ;
      private IGxCollection AVRstrols ;
      private short AVErrCode ;
   }

}
