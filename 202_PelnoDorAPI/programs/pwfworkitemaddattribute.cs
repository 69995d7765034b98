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
   /// <summary>Adds (or replaces) an extended attribute of a work item.</summary>
   public class pwfworkitemaddattribute : GXProcedure
   {
      public pwfworkitemaddattribute( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfworkitemaddattribute( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           long aP1_WorkitemId ,
                           SdtWFSDTAttributes_WFSDTAttribute aP2_Att ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVWorkitemId = aP1_WorkitemId;
         this.AVAtt = aP2_Att;
         initialize();
         executePrivate();
         cleanup();
         aP3_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           long aP1_WorkitemId ,
                           SdtWFSDTAttributes_WFSDTAttribute aP2_Att )
      {
         short aP3_ErrCode;
         execute(aP0_Session, aP1_WorkitemId, aP2_Att,  out aP3_ErrCode);
         return aP3_ErrCode ;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.AddAttribute(context, "W", AVWorkitemId.ToString(), AVAtt);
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
      private long AVWorkitemId ;
      private SdtWFSDTAttributes_WFSDTAttribute AVAtt ;
      private short AVErrCode ;
   }

}
