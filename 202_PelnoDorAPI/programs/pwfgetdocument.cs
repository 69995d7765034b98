/*
 * Reads one version of a document instance, keyed by document id and version number.
 * executePrivate fetches the wfdocument row and builds the result with WFData.Document. When there
 * is no row, the empty object from initialize is returned with NotFound.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Reads a version of a document instance.</summary>
   public class pwfgetdocument : GXProcedure
   {
      public pwfgetdocument( IGxContext context )
      {
         this.context = context;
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
         aP3_Doc=this.AVDoc;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Both keys must match. Asking for version 3 of a document stored only as versions 1 and
         // 2 gives no row and NotFound. The row passed to WFData.Document holds the twelve columns
         // in this SELECT order.
         List<object[]> rows = WFData.Rows(context, "SELECT d.docid, d.docversion, d.docname, d.docstate, d.author, d.created, d.updated, d.doctypeid, d.checkoutuser, d.checkouttime, d.comments, d.signature FROM wfdocument d WHERE d.docid = @p0 AND d.docversion = @p1", AVDocumentId, AVDocumentVersion);
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         AVDoc = WFData.Document(context, rows[0]);
         AVErrCode = WFData.Ok;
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
