/*
 * Detaches a child role from a given parent by resetting its parentroleid to 0, but only when that
 * parent is its current one. The row count decides the result: with role 5 under role 3, calling
 * with 3 and 5 returns Ok, while calling with 4 and 5 changes nothing and returns NotFound.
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
   /// <summary>Takes a child role from its parent.</summary>
   public class pwfdtrolremchild : GXProcedure
   {
      public pwfdtrolremchild( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_RoleId ,
                           int aP1_ChildId ,
                           out short aP2_ErrCode )
      {
         this.AVRoleId = aP0_RoleId;
         this.AVChildId = aP1_ChildId;
         initialize();
         executePrivate();
         aP2_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The child id binds to @p0 and the parent id to @p1, the reverse of the argument order.
         int n = WFData.Execute(context, "UPDATE wfrole SET parentroleid = 0 WHERE roleid = @p0 AND parentroleid = @p1", AVChildId, AVRoleId);
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private int AVRoleId ;
      private int AVChildId ;
      private short AVErrCode ;
   }

}
