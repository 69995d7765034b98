/*
 * Returns the documents linked to a process instance through wfinstancedocument, one row per
 * document at its highest version, ordered by document id. execute stores the inputs, resets the
 * outputs in initialize, runs the query in executePrivate and hands back the collection and error
 * code.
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
   /// <summary>Lists the documents (their latest versions) of a process instance.</summary>
   public class pwflistprocessinstancedocuments : GXProcedure
   {
      public pwflistprocessinstancedocuments( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           long aP1_ProcessInstanceId ,
                           out IGxCollection aP2_Docs ,
                           out short aP3_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVProcessInstanceId = aP1_ProcessInstanceId;
         initialize();
         executePrivate();
         aP2_Docs=this.AVDocs;
         aP3_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         // The correlated subquery keeps only the row whose docversion is the maximum for the same
         // docid. A document stored in versions 1, 2 and 3 yields just its version 3 row.
         AVDocs = WFData.Documents(context, "SELECT d.docid, d.docversion, d.docname, d.docstate, d.author, d.created, d.updated, d.doctypeid, d.checkoutuser, d.checkouttime, d.comments, d.signature FROM wfdocument d JOIN wfinstancedocument i ON i.docid = d.docid WHERE i.prcinstid = @p0 AND d.docversion = (SELECT MAX(v.docversion) FROM wfdocument v WHERE v.docid = d.docid) ORDER BY d.docid", AVProcessInstanceId);
         AVErrCode = WFData.Ok;
      }

      public override void initialize( )
      {
         AVDocs = new GxObjectCollection();
         AVErrCode = 0;
      }

      private string AVSession ;
      private long AVProcessInstanceId ;
      private IGxCollection AVDocs ;
      private short AVErrCode ;
   }

}
