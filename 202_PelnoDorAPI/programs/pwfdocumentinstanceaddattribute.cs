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
   /// <summary>Adds (or replaces) an extended attribute of a version of a document instance.</summary>
   public class pwfdocumentinstanceaddattribute : GXProcedure
   {
      public pwfdocumentinstanceaddattribute( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfdocumentinstanceaddattribute( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           long aP1_DocumentInstanceId ,
                           int aP2_DocumentInstanceVersion ,
                           SdtWFSDTAttributes_WFSDTAttribute aP3_Att ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVDocumentInstanceId = aP1_DocumentInstanceId;
         this.AVDocumentInstanceVersion = aP2_DocumentInstanceVersion;
         this.AVAtt = aP3_Att;
         initialize();
         executePrivate();
         cleanup();
         aP4_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           long aP1_DocumentInstanceId ,
                           int aP2_DocumentInstanceVersion ,
                           SdtWFSDTAttributes_WFSDTAttribute aP3_Att )
      {
         short aP4_ErrCode;
         execute(aP0_Session, aP1_DocumentInstanceId, aP2_DocumentInstanceVersion, aP3_Att,  out aP4_ErrCode);
         return aP4_ErrCode ;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.AddAttribute(context, "D", AVDocumentInstanceId + "@" + AVDocumentInstanceVersion, AVAtt);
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
      private long AVDocumentInstanceId ;
      private int AVDocumentInstanceVersion ;
      private SdtWFSDTAttributes_WFSDTAttribute AVAtt ;
      private short AVErrCode ;
   }

}
