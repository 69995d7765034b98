/*
 * Checks the session, then counts and pages the documents matching the filter, taking only the
 * newest version of each. The where clause starts with that latest-version test. The filter's
 * type, author, name pattern, state, creation range and process instance each add to it, with
 * values collected in parameter order. Count and Docs use the same clause and values, so Count is
 * the total number of documents matched and Docs holds only the requested page.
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
   /// <summary>Lists the documents (their latest versions) that the filter selects, a page of them in the order asked.</summary>
   public class pwflistdocuments : GXProcedure
   {
      public pwflistdocuments( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Session ,
                           SdtWFSDTFilter aP1_Filter ,
                           string aP2_Order ,
                           out IGxCollection aP3_Docs ,
                           out long aP4_Count ,
                           out short aP5_ErrCode )
      {
         this.AVSession = aP0_Session;
         this.AVFilter = aP1_Filter;
         this.AVOrder = aP2_Order;
         initialize();
         executePrivate();
         aP3_Docs=this.AVDocs;
         aP4_Count=this.AVCount;
         aP5_ErrCode=this.AVErrCode;
      }

      void executePrivate( )
      {
         AVErrCode = WFData.CheckSession(context, AVSession);
         if ( AVErrCode != WFData.Ok )
         {
            return;
         }
         // This correlated subquery keeps one row per document: a document with versions 1, 2 and
         // 3 yields only its version 3 row, so each document counts once.
         StringBuilder where = new StringBuilder(" WHERE d.docversion = (SELECT MAX(v.docversion) FROM wfdocument v WHERE v.docid = d.docid)");
         List<object> values = new List<object>();
         WFData.Condition(where, values, "d.doctypeid", "=", AVFilter.gxTpr_Documenttypeid);
         WFData.Condition(where, values, "d.author", "=", AVFilter.gxTpr_Author);
         WFData.Condition(where, values, "d.docname", "LIKE", AVFilter.gxTpr_Name);
         WFData.Condition(where, values, "d.docstate", "=", AVFilter.gxTpr_State);
         // Both creation bounds are inclusive, so a document created exactly at Createdto still
         // matches.
         WFData.Condition(where, values, "d.created", ">=", AVFilter.gxTpr_Createdfrom);
         WFData.Condition(where, values, "d.created", "<=", AVFilter.gxTpr_Createdto);
         // Zero means no process instance restriction.
         if ( AVFilter.gxTpr_Processinstanceid != 0 )
         {
            where.Append(" AND d.docid IN (SELECT docid FROM wfinstancedocument WHERE prcinstid = @p").Append(values.Count).Append(")");
            values.Add(AVFilter.gxTpr_Processinstanceid);
         }
         // The count query has no paging, so Count does not depend on Start or Limit.
         AVCount = WFData.Long(WFData.Scalar(context, "SELECT COUNT(*) FROM wfdocument d" + where, values.ToArray()));
         AVDocs = WFData.Documents(context, "SELECT d.docid, d.docversion, d.docname, d.docstate, d.author, d.created, d.updated, d.doctypeid, d.checkoutuser, d.checkouttime, d.comments, d.signature FROM wfdocument d" + where + WFData.OrderBy(AVOrder, "d.docid", Orders) + WFData.Page(AVFilter.gxTpr_Start, AVFilter.gxTpr_Limit), values.ToArray());
      }

      public override void initialize( )
      {
         AVDocs = new GxObjectCollection();
         AVCount = 0;
         AVErrCode = 0;
      }

      /// <summary>
      /// Order keys this list accepts, each naming the column it sorts on; d.docid is passed as the
      /// default.
      /// </summary>
      static readonly Dictionary<string, string> Orders = new Dictionary<string, string> { { "ID", "d.docid" }, { "NAME", "d.docname" }, { "STATE", "d.docstate" }, { "CREATED", "d.created" }, { "UPDATED", "d.updated" }, { "AUTHOR", "d.author" }, { "DOCUMENT_DEFINITION", "d.doctypeid" } };

      private string AVSession ;
      private SdtWFSDTFilter AVFilter ;
      private string AVOrder ;
      private IGxCollection AVDocs ;
      private long AVCount ;
      private short AVErrCode ;
   }

}
