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
   /// <summary>Not in this engine stand-in (see the README): answers NotSupported.</summary>
   public class pwflistusrrolrst : GXProcedure
   {
      public pwflistusrrolrst( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwflistusrrolrst( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           string aP1_UserId ,
                           int aP2_RoleId ,
                           out IGxCollection aP3_Rstd ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVUserId = aP1_UserId;
         this.AVRoleId = aP2_RoleId;
         initialize();
         executePrivate();
         cleanup();
         aP3_Rstd=this.AVRstd;
         aP4_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           string aP1_UserId ,
                           int aP2_RoleId ,
                           out IGxCollection aP3_Rstd )
      {
         short aP4_ErrCode;
         execute(aP0_Session, aP1_UserId, aP2_RoleId, out aP3_Rstd,  out aP4_ErrCode);
         return aP4_ErrCode ;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.NotSupported;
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
         AVRstd = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVUserId ;
      private int AVRoleId ;
      private IGxCollection AVRstd ;
      private short AVErrCode ;
   }

}
