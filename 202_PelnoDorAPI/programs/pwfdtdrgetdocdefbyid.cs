/*
 * Looks up a document type by id. WFData.Find receives the session and a query on wfdocumenttype
 * and returns an error code, with the found value through its out parameter. That value is
 * converted to a long and returned alongside the code.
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
   /// <summary>Finds a document type by its doctypeid.</summary>
   public class pwfdtdrgetdocdefbyid : GXProcedure
   {
      public pwfdtdrgetdocdefbyid( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_Id ,
                           out long aP2_DocumentId ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVId = aP1_Id;
         initialize();
         executePrivate();
         aP2_DocumentId=this.AVDocumentId;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         object id;
         // The query only selects back the doctypeid it filters on, so a result confirms that the
         // type exists rather than providing new data.
         AVErrCode = WFData.Find(context, AVSession, out id, "SELECT doctypeid FROM wfdocumenttype WHERE doctypeid = @p0", AVId);
         // This line always runs, whatever code Find returned, so on failure the returned id is
         // whatever WFData.Long makes of Find's out value, not the 0 set by initialize.
         AVDocumentId = WFData.Long(id);
      }

      public override void initialize( )
      {
         AVDocumentId = 0;
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVId ;
      private long AVDocumentId ;
      private short AVErrCode ;
   }

}
