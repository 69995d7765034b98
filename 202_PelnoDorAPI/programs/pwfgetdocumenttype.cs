/*
 * Reads one document type by id from wfdocumenttype. execute stores the id, initialize creates an
 * empty type object, and executePrivate replaces it through WFData.DocumentType when the row
 * exists. Otherwise the empty object is returned with NotFound.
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
   /// <summary>Reads a document type.</summary>
   public class pwfgetdocumenttype : GXProcedure
   {
      public pwfgetdocumenttype( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_DocumentId ,
                           out SdtWFSDTDocumentTypes_WFSDTDocumentType aP2_Doc ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVDocumentId = aP1_DocumentId;
         initialize();
         executePrivate();
         aP2_Doc=this.AVDoc;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The parameter is matched against doctypeid, so the value passed in must be a document
         // type id. The row handed to WFData.DocumentType holds the columns in this SELECT order.
         List<object[]> rows = WFData.Rows(context, "SELECT doctypeid, doctypename, extension, mimetype FROM wfdocumenttype WHERE doctypeid = @p0", AVDocumentId);
         if ( rows.Count == 0 )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         AVDoc = WFData.DocumentType(context, rows[0]);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVDoc = new SdtWFSDTDocumentTypes_WFSDTDocumentType(context);
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVDocumentId ;
      private SdtWFSDTDocumentTypes_WFSDTDocumentType AVDoc ;
      private short AVErrCode ;
   }

}
