/*
 * Looks up a role's numeric roleid from its roleguid. execute stores the session and guid, clears
 * the outputs, and makes one WFData.Find call. That call is given the session together with the
 * query, and it returns the error code while placing the found value in an out parameter.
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
   /// <summary>Finds a role by roleguid.</summary>
   public class pwfdtomgetrolbyguid : GXProcedure
   {
      public pwfdtomgetrolbyguid( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Guid ,
                           out int aP2_RoleId ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVGuid = aP1_Guid;
         initialize();
         executePrivate();
         aP2_RoleId=this.AVRoleId;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         object id;
         // The session goes straight into Find, so no separate CheckSession step is made in this
         // procedure.
         AVErrCode = WFData.Find(context, AVSession, out id, "SELECT roleid FROM wfrole WHERE roleguid = @p0", AVGuid);
         // The role id is converted from whatever Find placed in id, whether or not the error code
         // is Ok.
         AVRoleId = WFData.Int(id);
      }

      public override void initialize( )
      {
         AVRoleId = 0;
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVGuid ;
      private int AVRoleId ;
      private short AVErrCode ;
   }

}
