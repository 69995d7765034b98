using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Creates a document of a type in a work item from a file (version 1, as pwfdtdoccreateinstance); it goes back as "id@version".</summary>
   public class pwfdtdoccreateinstancefromfile : GXProcedure
   {
      public pwfdtdoccreateinstancefromfile( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_DocumentId ,
                           long aP1_WorkitemId ,
                           string aP2_Name ,
                           string aP3_File ,
                           out string aP4_Arg ,
                           out short aP5_ErrCode )
      {
         this.AVDocumentId = aP0_DocumentId;
         this.AVWorkitemId = aP1_WorkitemId;
         this.AVName = aP2_Name;
         this.AVFile = aP3_File;
         initialize();
         executePrivate();
         aP4_Arg=this.AVArg;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         List<object[]> item = WFData.Rows(context, "SELECT prcinstid, participantid FROM wfworkitem WHERE workitemid = @p0", AVWorkitemId);
         if ( item.Count == 0 || ! WFData.Exists(context, "SELECT 1 FROM wfdocumenttype WHERE doctypeid = @p0", AVDocumentId) )
         {
            AVErrCode = WFData.NotFound;
            return;
         }
         long id = WFData.Long(WFData.Scalar(context, "SELECT COALESCE(MAX(docid), 0) + 1 FROM wfdocument"));
         WFData.Execute(context, "INSERT INTO wfdocument (docid, docversion, doctypeid, docname, author, created, updated, content) VALUES (@p0, 1, @p1, @p2, @p3, @p4, @p4, @p5)",
            id, AVDocumentId, AVName, WFData.Str(item[0][1]), DateTime.Now, System.IO.File.ReadAllBytes(AVFile));
         WFData.Execute(context, "INSERT INTO wfinstancedocument (prcinstid, docid) VALUES (@p0, @p1)", WFData.Long(item[0][0]), id);
         AVArg = id + "@1";
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVArg = "";
         AVErrCode = 0;
      }

      private long AVDocumentId ;
      private long AVWorkitemId ;
      private string AVName ;
      private string AVFile ;
      private string AVArg ;
      private short AVErrCode ;
   }

}
