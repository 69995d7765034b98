/*
 * Adds a role to a user by delegating entirely to pwfdtroladduser under the same context, so that
 * procedure's rules and error codes apply unchanged.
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
   /// <summary>Gives a user a role (as pwfdtroladduser).</summary>
   public class pwfdtusraddrol : GXProcedure
   {
      public pwfdtusraddrol( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_UserId ,
                           int aP1_RoleId ,
                           out short aP2_ErrCode )
      {
         this.AVUserId = aP0_UserId;
         this.AVRoleId = aP1_RoleId;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // pwfdtroladduser takes the role id first and the user id second, the reverse of this
         // procedure's own parameter order. Its error code goes straight into AVErrCode.
         new pwfdtroladduser(context).execute(AVRoleId, AVUserId, out AVErrCode);
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVUserId ;
      private int AVRoleId ;
      private short AVErrCode ;
   }

}
