/*
 * Returns the rolename of the role with the given roleid, read by one scalar query on wfrole and
 * converted with WFData.Str. There is no error code: initialize sets the output to the empty
 * string, and the converted query result then overwrites it.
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
   /// <summary>Gives the name of a role.</summary>
   public class pwfdtrolgetname : GXProcedure
   {
      public pwfdtrolgetname( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_RoleId ,
                           out string aP1_Name )
      {
         this.AVRoleId = aP0_RoleId;
         initialize();
         executePrivate();
         aP1_Name=this.AVName;
      }

      void executePrivate( )
      {
         AVName = WFData.Str(WFData.Scalar(context, "SELECT rolename FROM wfrole WHERE roleid = @p0", AVRoleId));
      }

      public override void initialize( )
      {
         AVName = "";
      }

      private int AVRoleId ;
      private string AVName ;
   }

}
