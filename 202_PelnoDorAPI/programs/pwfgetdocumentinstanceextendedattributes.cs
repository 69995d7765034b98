/*
 * Lists the extended attributes of one document instance version through WFData.Attributes, which
 * receives a kind letter and a key. execute stores the inputs, initialize resets the outputs, and
 * executePrivate replaces the list and sets Ok.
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
   /// <summary>Lists the extended attributes of a version of a document instance.</summary>
   public class pwfgetdocumentinstanceextendedattributes : GXProcedure
   {
      public pwfgetdocumentinstanceextendedattributes( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_DocumentInstanceId ,
                           int aP2_DocumentInstanceVersion ,
                           out IGxCollection aP3_Atts ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVDocumentInstanceId = aP1_DocumentInstanceId;
         this.AVDocumentInstanceVersion = aP2_DocumentInstanceVersion;
         initialize();
         executePrivate();
         aP3_Atts=this.AVAtts;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The key joins the id and the version with an at sign, so id 15 and version 3 give the
         // key "15@3", passed with the kind "D".
         AVAtts = WFData.Attributes(context, "D", AVDocumentInstanceId + "@" + AVDocumentInstanceVersion);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVAtts = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVDocumentInstanceId ;
      private int AVDocumentInstanceVersion ;
      private IGxCollection AVAtts ;
      private short AVErrCode ;
   }

}
