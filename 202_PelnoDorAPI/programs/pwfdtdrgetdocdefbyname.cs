/*
 * Looks up a document type's id by name. WFData.Find receives the session and a query on
 * wfdocumenttype.doctypename and returns an error code, with the found id through its out
 * parameter. That id is converted with WFData.Long and returned together with the code.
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
   /// <summary>Finds a document type by its doctypename.</summary>
   public class pwfdtdrgetdocdefbyname : GXProcedure
   {
      public pwfdtdrgetdocdefbyname( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           string aP1_Name ,
                           out long aP2_DocumentId ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVName = aP1_Name;
         initialize();
         executePrivate();
         aP2_DocumentId=this.AVDocumentId;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         object id;
         // The name is bound as parameter @p0 and compared with =, so there is no pattern
         // matching. The result comes from the doctypeid column, and Find is given the session
         // along with the query.
         AVErrCode = WFData.Find(context, AVSession, out id, "SELECT doctypeid FROM wfdocumenttype WHERE doctypename = @p0", AVName);
         // This line runs even when Find fails, so the id returned then comes from converting
         // Find's out value, not from initialize.
         AVDocumentId = WFData.Long(id);
      }

      public override void initialize( )
      {
         AVDocumentId = 0;
         AVErrCode = 0;
      }

      private string AVSession ;
      private string AVName ;
      private long AVDocumentId ;
      private short AVErrCode ;
   }

}
