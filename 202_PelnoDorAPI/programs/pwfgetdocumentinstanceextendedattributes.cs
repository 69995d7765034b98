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
   /// <summary>Lists the extended attributes of a version of a document instance.</summary>
   public class pwfgetdocumentinstanceextendedattributes : GXProcedure
   {
      public pwfgetdocumentinstanceextendedattributes( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfgetdocumentinstanceextendedattributes( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           long aP1_DocumentInstanceId ,
                           int aP2_DocumentInstanceVersion ,
                           out IGxCollection aP3_Atts ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVDocumentInstanceId = aP1_DocumentInstanceId;
         this.AVDocumentInstanceVersion = aP2_DocumentInstanceVersion;
         initialize();
         executePrivate();
         cleanup();
         aP3_Atts=this.AVAtts;
         aP4_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           long aP1_DocumentInstanceId ,
                           int aP2_DocumentInstanceVersion ,
                           out IGxCollection aP3_Atts )
      {
         short aP4_ErrCode;
         execute(aP0_Session, aP1_DocumentInstanceId, aP2_DocumentInstanceVersion, out aP3_Atts,  out aP4_ErrCode);
         return aP4_ErrCode ;
      }

      void executePrivate( )
      {
         AVAtts = WFData.Attributes(context, "D", AVDocumentInstanceId + "@" + AVDocumentInstanceVersion);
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
         AVAtts = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVDocumentInstanceId ;
      private int AVDocumentInstanceVersion ;
      private IGxCollection AVAtts ;
      private short AVErrCode ;
   }

}
