/*
 * Confirms that a given id and version of a document exist and builds the "id@version" key for
 * them. The session is checked first, then a single EXISTS query on wfdocument decides between Ok
 * and NotFound. The key is built only on success.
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
   /// <summary>Finds a version of a document instance; it goes back as "id@version".</summary>
   public class pwfdtdrgetdocinstbyid : GXProcedure
   {
      public pwfdtdrgetdocinstbyid( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_Id ,
                           int aP2_Version ,
                           out string aP3_Local ,
                           out short aP4_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVId = aP1_Id;
         this.AVVersion = aP2_Version;
         initialize();
         executePrivate();
         aP3_Local=this.AVLocal;
         aP4_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The session check comes before any lookup. Any code other than Ok is returned as it is.
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            // On this early return AVLocal keeps the "" set by initialize, so a failed session
            // never gives a key.
            return;
         }
         AVErrCode = WFData.Exists(context, "SELECT 1 FROM wfdocument WHERE docid = @p0 AND docversion = @p1", AVId, AVVersion) ? WFData.Ok : WFData.NotFound;
         // Example: id 42 with version 3 gives "42@3". On NotFound the key is "".
         AVLocal = AVErrCode == WFData.Ok ? AVId + "@" + AVVersion : "";
      }

      public override void initialize( )
      {
         AVLocal = "";
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVId ;
      private int AVVersion ;
      private string AVLocal ;
      private short AVErrCode ;
   }

}
