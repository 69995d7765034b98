/*
 * Returns the organizational units a user holds for one role, ordered by definition name and then
 * unit value. It joins the user's wfuserrestriction rows to wfrestriction on both the definition
 * name and the unit value, so each assignment picks up its unit description.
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
   /// <summary>Lists the organizational units of a user for a role.</summary>
   public class pwflistusrrolrst : GXProcedure
   {
      public pwflistusrrolrst( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_UserId ,
                           int aP2_RoleId ,
                           out IGxCollection aP3_Rstd ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVUserId = aP1_UserId;
         this.AVRoleId = aP2_RoleId;
         initialize();
         executePrivate();
         aP3_Rstd=this.AVRstd;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The user id binds to @p0 and the role id to @p1, so only assignments made under that
         // role are returned.
         AVRstd = WFData.Restrictions(context, "SELECT r.rstdefname, r.rstvalue, r.rstdsc FROM wfuserrestriction u JOIN wfrestriction r ON r.rstdefname = u.rstdefname AND r.rstvalue = u.rstvalue WHERE u.userid = @p0 AND u.roleid = @p1 ORDER BY r.rstdefname, r.rstvalue", AVUserId, AVRoleId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVRstd = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVUserId ;
      private int AVRoleId ;
      private IGxCollection AVRstd ;
      private short AVErrCode ;
   }

}
