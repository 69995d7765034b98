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
   /// <summary>Completes an open work item of a running instance and routes the instance on (WFData.Complete).</summary>
   public class pwfdtwicomplete : GXProcedure
   {
      public pwfdtwicomplete( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdtwicomplete( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_WorkitemId ,
                           out short aP1_ErrCode )
      {
         this.AVWorkitemId = aP0_WorkitemId;
         initialize();
         executePrivate();
         cleanup();
         aP1_ErrCode=this.AVErrCode;
      }

      public short executeUdp( long aP0_WorkitemId )
      {
         short aP1_ErrCode;
         execute(aP0_WorkitemId,  out aP1_ErrCode);
         return aP1_ErrCode ;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.Complete(context, AVWorkitemId, WFData.StateCompleted);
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

      private long AVWorkitemId ;
      private short AVErrCode ;
   }

}
