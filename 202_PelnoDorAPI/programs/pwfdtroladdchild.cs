/*
 * Makes one role the child of another by setting the child's parentroleid to the parent's id. The
 * first argument is the parent and the second is the child, and only the child's row is updated. A
 * child id with no wfrole row changes nothing and returns NotFound. A child that already has a
 * parent has that link overwritten.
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
   /// <summary>Makes a role the child of another.</summary>
   public class pwfdtroladdchild : GXProcedure
   {
      public pwfdtroladdchild( IGxContext context )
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
         int n = WFData.Execute(context, "UPDATE wfrole SET parentroleid = @p0 WHERE roleid = @p1", AVRoleId, AVChildId);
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
