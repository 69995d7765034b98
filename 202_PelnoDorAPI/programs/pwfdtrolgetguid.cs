/*
 * Reads the roleguid of one role from wfrole by roleid and returns it as a string. The scalar
 * result passes through WFData.Str before it reaches the out parameter. initialize first sets the
 * output to an empty string, and no error code reports a missing role.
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
   /// <summary>Gives the GUID of a role.</summary>
   public class pwfdtrolgetguid : GXProcedure
   {
      public pwfdtrolgetguid( IGxContext context )
      {
         this.context = context;
      }

      public void execute( int aP0_RoleId ,
                           out string aP1_Guid )
      {
         this.AVRoleId = aP0_RoleId;
         initialize();
         executePrivate();
         aP1_Guid=this.AVGuid;
      }

      void executePrivate( )
      {
         AVGuid = WFData.Str(WFData.Scalar(context, "SELECT roleguid FROM wfrole WHERE roleid = @p0", AVRoleId));
      }

      public override void initialize( )
      {
         AVGuid = "";
      }

      private int AVRoleId ;
      private string AVGuid ;
   }

}
