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
   public class pwfgetapplicationparameters : GXProcedure
   {
      public pwfgetapplicationparameters( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfgetapplicationparameters( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           string aP1_ApplicationGuid ,
                           out IGxCollection aP2_Parms ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVApplicationGuid = aP1_ApplicationGuid;
         initialize();
         executePrivate();
         cleanup();
         aP2_Parms=this.AVParms;
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           string aP1_ApplicationGuid ,
                           out IGxCollection aP2_Parms )
      {
         short aP3_ErrCode;
         execute(aP0_Session, aP1_ApplicationGuid, out aP2_Parms,  out aP3_ErrCode);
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
         AVParms = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVApplicationGuid ;
      private IGxCollection AVParms ;
      private short AVErrCode ;
   }

}
