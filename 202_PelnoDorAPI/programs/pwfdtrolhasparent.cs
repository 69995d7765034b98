/*
 * Reports 1 when the role's parentroleid is nonzero and 0 otherwise. The parent id comes from the
 * same scalar query that pwfdtrolgetparent runs, converted with WFData.Int. A role detached by
 * pwfdtrolremchild has parent 0 and therefore gives 0.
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
   /// <summary>Tells whether a role has a parent.</summary>
   public class pwfdtrolhasparent : GXProcedure
   {
      public pwfdtrolhasparent( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_RoleId ,
                           out short aP1_Result )
      {
         this.AVRoleId = aP0_RoleId;
         initialize();
         executePrivate();
         aP1_Result=this.AVResult;
      }

      void executePrivate( )
      {
         AVResult = (short)(WFData.Int(WFData.Scalar(context, "SELECT parentroleid FROM wfrole WHERE roleid = @p0", AVRoleId)) != 0 ? 1 : 0);
      }

      public override void initialize( )
      {
         AVResult = 0;
      }

      private int AVRoleId ;
      private short AVResult ;
   }

}
