/*
 * Returns the parentroleid of a role, read by a scalar query on wfrole and converted with
 * WFData.Int. Zero stands for no parent: pwfdtrolremchild writes it when it detaches a child, and
 * pwfdtrolhasparent tests against it.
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
   /// <summary>Gives the parent of a role (0 for none).</summary>
   public class pwfdtrolgetparent : GXProcedure
   {
      public pwfdtrolgetparent( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_RoleId ,
                           out int aP1_ParentRoleId )
      {
         this.AVRoleId = aP0_RoleId;
         initialize();
         executePrivate();
         aP1_ParentRoleId=this.AVParentRoleId;
      }

      void executePrivate( )
      {
         AVParentRoleId = WFData.Int(WFData.Scalar(context, "SELECT parentroleid FROM wfrole WHERE roleid = @p0", AVRoleId));
      }

      public override void initialize( )
      {
         AVParentRoleId = 0;
      }

      private int AVRoleId ;
      private int AVParentRoleId ;
   }

}
