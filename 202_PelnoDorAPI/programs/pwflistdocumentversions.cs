/*
 * Reads every version of one document, oldest first, using the same column list as the document
 * list so that WFData.Documents maps both the same way. A document with versions 1, 2 and 3 comes
 * back as three items in that order. An id with no rows gives an empty collection, and the error
 * code is Ok in either case.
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
   /// <summary>Lists the versions of a document instance.</summary>
   public class pwflistdocumentversions : GXProcedure
   {
      public pwflistdocumentversions( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_DocumentInstanceId ,
                           out IGxCollection aP2_Docs ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVDocumentInstanceId = aP1_DocumentInstanceId;
         initialize();
         executePrivate();
         aP2_Docs=this.AVDocs;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVDocs = WFData.Documents(context, "SELECT d.docid, d.docversion, d.docname, d.docstate, d.author, d.created, d.updated, d.doctypeid, d.checkoutuser, d.checkouttime, d.comments, d.signature FROM wfdocument d WHERE d.docid = @p0 ORDER BY d.docversion", AVDocumentInstanceId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVDocs = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVDocumentInstanceId ;
      private IGxCollection AVDocs ;
      private short AVErrCode ;
   }

}
