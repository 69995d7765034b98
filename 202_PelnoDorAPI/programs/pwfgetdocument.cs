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
   /// <summary>Reads a version of a document instance.</summary>
   public class pwfgetdocument : GXProcedure
   {
      public pwfgetdocument( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public pwfgetdocument( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Session ,
                           long aP1_DocumentId ,
                           int aP2_DocumentVersion ,
                           out SdtWFSDTDocuments_WFSDTDocument aP3_Doc ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVDocumentId = aP1_DocumentId;
         this.AVDocumentVersion = aP2_DocumentVersion;
         initialize();
         executePrivate();
         cleanup();
         aP3_Doc=this.AVDoc;
         aP4_ErrCode=this.AVErrCode;
      }

      public short executeUdp( string aP0_Session ,
                           long aP1_DocumentId ,
                           int aP2_DocumentVersion ,
                           out SdtWFSDTDocuments_WFSDTDocument aP3_Doc )
      {
         short aP4_ErrCode;
         execute(aP0_Session, aP1_DocumentId, aP2_DocumentVersion, out aP3_Doc,  out aP4_ErrCode);
         return aP4_ErrCode ;
      }

      void executePrivate( )
      {
         List<object[]> rows = WFData.Rows(context, "SELECT d.docid, d.docversion, d.docname, d.docstate, d.author, d.created, d.updated, d.doctypeid, d.checkoutuser, d.checkouttime, d.comments, d.signature FROM wfdocument d WHERE d.docid = @p0 AND d.docversion = @p1", AVDocumentId, AVDocumentVersion);
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         AVDoc = WFData.Document(context, rows[0]);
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
         AVDoc = new SdtWFSDTDocuments_WFSDTDocument(context);
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVDocumentId ;
      private int AVDocumentVersion ;
      private SdtWFSDTDocuments_WFSDTDocument AVDoc ;
      private short AVErrCode ;
   }

}
