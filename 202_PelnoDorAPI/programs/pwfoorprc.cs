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
   public class pwfoorprc : GXProcedure
   {
      public pwfoorprc( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfoorprc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTOOAData aP1_OoaData ,
                           out short aP2_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVOoaData = aP1_OoaData;
         initialize();
         executePrivate();
         cleanup();
         aP2_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           SdtWFSDTOOAData aP1_OoaData )
      {
         short aP2_ErrCode;
         execute(aP0_Session, aP1_OoaData,  out aP2_ErrCode);
         return aP2_ErrCode ;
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
      private SdtWFSDTOOAData AVOoaData ;
      private short AVErrCode ;
   }

}
