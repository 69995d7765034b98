using System;
using System.Collections.Generic;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using PelnoDor.Programs.Common;
namespace PelnoDor.Programs
{
   /// <summary>Creates an empty document of a type in a work item (version 1, authored by the work item's user, belonging to its process instance); it goes back as "id@version".</summary>
   public class pwfdtdoccreateinstance : GXProcedure
   {
      public pwfdtdoccreateinstance( IGxContext context )
      {
         this.context = context;
      }

      public void execute( long aP0_DocumentId ,
                           long aP1_WorkitemId ,
                           string aP2_Name ,
                           out string aP3_Arg ,
                           out short aP4_ErrCode )
      {
         this.AVDocumentId = aP0_DocumentId;
         this.AVWorkitemId = aP1_WorkitemId;
         this.AVName = aP2_Name;
         initialize();
         executePrivate();
         aP3_Arg=this.AVArg;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.CreateDocument(context, AVDocumentId, AVWorkitemId, AVName, null, out AVArg);
      }

      public override void initialize( )
      {
         AVArg = "";
         AVErrCode = 0;
      }

      private long AVDocumentId ;
      private long AVWorkitemId ;
      private string AVName ;
      private string AVArg ;
      private short AVErrCode ;
   }

}
