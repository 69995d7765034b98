/*
 * Looks up a role's numeric roleid from its rolename. execute stores the session and name, clears
 * the outputs, and makes one WFData.Find call. That call takes the session together with the query
 * and returns the error code while placing the found value in an out parameter.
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
   /// <summary>Finds a role by rolename.</summary>
   public class pwfdtomgetrolbyname : GXProcedure
   {
      public pwfdtomgetrolbyname( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Name ,
                           out int aP2_RoleId ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVName = aP1_Name;
         initialize();
         executePrivate();
         aP2_RoleId=this.AVRoleId;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         object id;
         // The name is matched with SQL equality on rolename, so case and trailing-space handling
         // follow the database collation.
         AVErrCode = WFData.Find(context, AVSession, out id, "SELECT roleid FROM wfrole WHERE rolename = @p0", AVName);
         // The id is converted from whatever Find returned, even when the error code is not Ok.
         AVRoleId = WFData.Int(id);
      }

      public override void initialize( )
      {
         AVRoleId = 0;
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVName ;
      private int AVRoleId ;
      private short AVErrCode ;
   }

}
