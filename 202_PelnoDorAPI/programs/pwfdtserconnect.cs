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
   public class pwfdtserconnect : GXProcedure
   {
      public pwfdtserconnect( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtserconnect( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref string aP0_Session ,
                           string aP1_User ,
                           string aP2_Password ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVUser = aP1_User;
         this.AVPassword = aP2_Password;
         initialize();
         executePrivate();
         cleanup();
         aP0_Session=this.AVSession;
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( ref string aP0_Session ,
                           string aP1_User ,
                           string aP2_Password )
      {
         short aP3_ErrCode;
         execute(ref aP0_Session, aP1_User, aP2_Password,  out aP3_ErrCode);
         return aP3_ErrCode ;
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
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVUser ;
      private string AVPassword ;
      private short AVErrCode ;
   }

}
