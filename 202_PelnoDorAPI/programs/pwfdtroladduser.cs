/*
 * Gives a user a role by writing the userid and roleid pair into wfuserrole with REPLACE INTO. If
 * the pair clashes with a row on a primary or unique key, REPLACE INTO replaces that row instead
 * of raising a duplicate-key error. The error code is set to Ok whenever the statement returns.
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
   /// <summary>Gives a user a role.</summary>
   public class pwfdtroladduser : GXProcedure
   {
      public pwfdtroladduser( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_RoleId ,
                           string aP1_UserId ,
                           out short aP2_ErrCode )
      {
         this.AVRoleId = aP0_RoleId;
         this.AVUserId = aP1_UserId;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         WFData.Execute(context, "REPLACE INTO wfuserrole (userid, roleid) VALUES (@p0, @p1)", AVUserId, AVRoleId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private int AVRoleId ;
      private string AVUserId ;
      private short AVErrCode ;
   }

}
