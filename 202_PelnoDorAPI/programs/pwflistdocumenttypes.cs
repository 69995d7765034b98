/*
 * Checks the session, then reads the document types matching the filter's id and name pattern,
 * always in ascending id order. Unlike the paged lists, there is no count, no order key and no
 * Start or Limit, so every match comes back at once. WFData.DocumentType maps each row of id,
 * name, extension and MIME type into a WFSDTDocumentTypes.WFSDTDocumentType item.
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
   /// <summary>Lists the document types that the filter selects.</summary>
   public class pwflistdocumenttypes : GXProcedure
   {
      public pwflistdocumenttypes( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTFilter aP1_Filter ,
                           out IGxCollection aP2_Docs ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVFilter = aP1_Filter;
         initialize();
         executePrivate();
         aP2_Docs=this.AVDocs;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // Any code other than Ok ends the call with the empty collection set by initialize.
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         StringBuilder where = new StringBuilder();
         List<object> values = new List<object>();
         WFData.Condition(where, values, "doctypeid", "=", AVFilter.gxTpr_Documenttypeid);
         WFData.Condition(where, values, "doctypename", "LIKE", AVFilter.gxTpr_Name);
         AVDocs = WFData.Collection(context, "WFSDTDocumentTypes.WFSDTDocumentType", WFData.DocumentType, "SELECT doctypeid, doctypename, extension, mimetype FROM wfdocumenttype" + where + " ORDER BY doctypeid", values.ToArray());
      }

      public override void initialize( )
      {
         AVDocs = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private IGxCollection AVDocs ;
      private short AVErrCode ;
   }

}
