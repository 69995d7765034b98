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
   public class pwfdtwicollaborate : GXProcedure
   {
      public pwfdtwicollaborate( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtwicollaborate( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_WorkitemId ,
                           string aP1_UserId ,
                           out long aP2_NewworkitemId ,
                           out short aP3_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         this.AVUserId = aP1_UserId;
         initialize();
         executePrivate();
         cleanup();
         aP2_NewworkitemId=this.AVNewworkitemId;
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( long aP0_WorkitemId ,
                           string aP1_UserId ,
                           out long aP2_NewworkitemId )
      {
         short aP3_ErrCode;
         execute(aP0_WorkitemId, aP1_UserId, out aP2_NewworkitemId,  out aP3_ErrCode);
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
         AVNewworkitemId = 0;
         AVErrCode = 0;
      }

      private long AVWorkitemId ;
      private string AVUserId ;
      private long AVNewworkitemId ;
      private short AVErrCode ;
   }

}
