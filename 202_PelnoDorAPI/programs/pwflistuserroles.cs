using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Lists the roles of a user.</summary>
   public class pwflistuserroles : GXProcedure
   {
      public pwflistuserroles( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwflistuserroles( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           string aP1_UserId ,
                           out IGxCollection aP2_Roles ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVUserId = aP1_UserId;
         initialize();
         executePrivate();
         cleanup();
         aP2_Roles=this.AVRoles;
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           string aP1_UserId ,
                           out IGxCollection aP2_Roles )
      {
         short aP3_ErrCode;
         execute(aP0_Session, aP1_UserId, out aP2_Roles,  out aP3_ErrCode);
         return aP3_ErrCode ;
      }

      void executePrivate( )
      {
         AVRoles = WFData.Roles(context, "SELECT r.roleid, r.rolename FROM wfuserrole u JOIN wfrole r ON r.roleid = u.roleid WHERE u.userid = @p0 ORDER BY r.roleid", AVUserId);
         AVErrCode = WFData.Ok;
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CommitDataStores();
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AVRoles = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVUserId ;
      private IGxCollection AVRoles ;
      private short AVErrCode ;
   }

}
