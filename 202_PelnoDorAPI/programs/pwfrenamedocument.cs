/*
 * Renames one version of a document. The wfdocument row that matches both docid and docversion
 * gets the new name and the current time in updated. The number of updated rows chooses the
 * result: NotFound when zero, Ok otherwise.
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
   /// <summary>Renames a version of a document instance.</summary>
   public class pwfrenamedocument : GXProcedure
   {
      public pwfrenamedocument( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_DocumentInstanceId ,
                           int aP2_DocumentInstanceVersion ,
                           string aP3_Name ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVDocumentInstanceId = aP1_DocumentInstanceId;
         this.AVDocumentInstanceVersion = aP2_DocumentInstanceVersion;
         this.AVName = aP3_Name;
         initialize();
         executePrivate();
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // DateTime.Now is the server's local time, not UTC. Both keys must match, so renaming
         // version 2 of document 15 leaves versions 1 and 3 as they were.
         int n = WFData.Execute(context, "UPDATE wfdocument SET docname = @p0, updated = @p1 WHERE docid = @p2 AND docversion = @p3", AVName, DateTime.Now, AVDocumentInstanceId, AVDocumentInstanceVersion);
         AVErrCode = n == 0 ? WFData.NotFound : WFData.Ok;
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVDocumentInstanceId ;
      private int AVDocumentInstanceVersion ;
      private string AVName ;
      private short AVErrCode ;
   }

}
