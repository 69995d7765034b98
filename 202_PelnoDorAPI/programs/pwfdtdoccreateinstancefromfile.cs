/*
 * Creates a document of a given type in a work item from a file. execute stores the type id, work
 * item, name and file path, and executePrivate passes them all to WFData.CreateDocument. That call
 * fills AVArg with the new document's "id@version" key and returns the error code, and both leave
 * through the out parameters.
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
         // This is the "id@version" form that pwfdtdishare and pwfdtdiundocheckout split at '@'
         // and parse.
         aP4_Arg=this.AVArg;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The argument order matters: type id, work item, name, file. CreateDocument's return
         // value becomes the error code directly, and AVArg is always assigned through its out
         // parameter.
         AVErrCode = WFData.CreateDocument(context, AVDocumentId, AVWorkitemId, AVName, AVFile, out AVArg);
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
