/*
 * Removes an extended attribute from one version of a document instance by handing
 * WFData.RemoveAttribute the caller's attribute object, the owner kind D and the key
 * instance@version, for example 42@3 for instance 42 version 3.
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
   /// <summary>Removes an extended attribute of a version of a document instance.</summary>
   public class pwfdocumentinstanceremoveattribute : GXProcedure
   {
      public pwfdocumentinstanceremoveattribute( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_DocumentInstanceId ,
                           int aP2_DocumentInstanceVersion ,
                           SdtWFSDTAttributes_WFSDTAttribute aP3_Att ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVDocumentInstanceId = aP1_DocumentInstanceId;
         this.AVDocumentInstanceVersion = aP2_DocumentInstanceVersion;
         this.AVAtt = aP3_Att;
         initialize();
         executePrivate();
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The key is formed exactly as in pwfdocumentinstanceaddattribute, so an attribute added
         // there is found here; the returned code is passed straight to the caller.
         AVErrCode = WFData.RemoveAttribute(context, "D", AVDocumentInstanceId + "@" + AVDocumentInstanceVersion, AVAtt);
      }

      public override void initialize( )
      {
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVDocumentInstanceId ;
      private int AVDocumentInstanceVersion ;
      private SdtWFSDTAttributes_WFSDTAttribute AVAtt ;
      private short AVErrCode ;
   }

}
