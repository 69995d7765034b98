/*
 * Builds one page of a pivot table as an XML string from a recordset, including subtotal lines,
 * column headers and aggregated cells. Each public entry point copies its arguments into fields,
 * calls initialize to allocate fresh working objects, runs executePrivate and copies the ref and
 * out values back. executePrivate fetches the recordset through a chain of service procedures and
 * rebuilds its current line set when the layout changed or the set is empty. It then writes
 * Recordset, Page, Columns and Rows elements. The subroutines S111, S121 and S131 share the
 * writer, and they read the current header, line and data-field index from fields that
 * executePrivate sets just before each call.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Application;
using System;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data;
using System.Web.Services;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.Security;
using System.Xml.Schema;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Reorg;
using GeneXus.Search;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Encryption;
using GeneXus.Messaging;
using System.Threading;
using GeneXus.Jalnora.Connectors;
namespace GXplorer.Services {
   /// <summary>
   /// All working state lives in instance fields, so one instance serves one run at a time.
   /// executeSubmit gives each queued run its own fresh instance.
   /// </summary>
   public class gxpl_getpagedataforpivottable_main : GXProcedure
   {
      /// <summary>
      /// Standalone construction: it creates its own context, loads the data stores and sets
      /// IsMain, so cleanup closes this context's connections when a run ends.
      /// </summary>
      public gxpl_getpagedataforpivottable_main( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("GeneXusX") ;
      }

      /// <summary>
      /// Nested construction: it reuses the caller's context and leaves IsMain false, so cleanup
      /// leaves the caller's connections open.
      /// </summary>
      public gxpl_getpagedataforpivottable_main( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point. PageNumber and ReturnTotPages are ref because the rebuild path
      /// can overwrite them: a zero page size forces page 1 and turns on page totals. When the
      /// recordset reports an error, XML stays empty and ErrDsc carries that error text.
      /// </summary>
      public void execute( string aP0_BasePath ,
                           GXplorer.Services.Sdtgxpl_RecordsetCacheInfo aP1_RecordsetCacheInfo ,
                           bool aP2_LayoutChanged ,
                           string aP3_ObjectType ,
                           GXplorer.Services.Sdtgxpl_QueryInfo aP4_QueryInfo ,
                           GXplorer.Services.Sdtgxpl_DataproviderInfo aP5_DataproviderInfo ,
                           IGxCollection aP6_RuntimeFields ,
                           IGxCollection aP7_RuntimeParameters ,
                           bool aP8_AllowAxesOrderChange ,
                           string aP9_ShowDataLabelsIn ,
                           bool aP10_UseCache ,
                           IGxCollection aP11_AppSettings ,
                           ref int aP12_PageNumber ,
                           int aP13_PageSize ,
                           ref bool aP14_ReturnTotPages ,
                           IGxCollection aP15_AxesInfo ,
                           IGxCollection aP16_Filters ,
                           IGxCollection aP17_ExpandCollapseInfoCol ,
                           out string aP18_XML ,
                           out string aP19_ErrDsc )
      {
         this.AV91BasePath = aP0_BasePath;
         this.AV56RecordsetCacheInfo = aP1_RecordsetCacheInfo;
         this.AV96LayoutChanged = aP2_LayoutChanged;
         this.AV49ObjectType = aP3_ObjectType;
         this.AV54QueryInfo = aP4_QueryInfo;
         this.AV22DataproviderInfo = aP5_DataproviderInfo;
         this.AV64RuntimeFields = aP6_RuntimeFields;
         this.AV65RuntimeParameters = aP7_RuntimeParameters;
         this.AV8AllowAxesOrderChange = aP8_AllowAxesOrderChange;
         this.AV67ShowDataLabelsIn = aP9_ShowDataLabelsIn;
         this.AV80UseCache = aP10_UseCache;
         this.AV9AppSettings = aP11_AppSettings;
         this.AV50PageNumber = aP12_PageNumber;
         this.AV51PageSize = aP13_PageSize;
         this.AV58ReturnTotPages = aP14_ReturnTotPages;
         this.AV10AxesInfo = aP15_AxesInfo;
         this.AV32Filters = aP16_Filters;
         this.AV27ExpandCollapseInfoCol = aP17_ExpandCollapseInfoCol;
         this.AV86XML = "" ;
         this.AV26ErrDsc = "" ;
         // initialize must run after the arguments are copied and before executePrivate. It
         // replaces every working object with a new empty one and leaves the argument fields as
         // they are.
         initialize();
         executePrivate();
         aP12_PageNumber=this.AV50PageNumber;
         aP14_ReturnTotPages=this.AV58ReturnTotPages;
         aP18_XML=this.AV86XML;
         aP19_ErrDsc=this.AV26ErrDsc;
      }

      /// <summary>
      /// Performs the same run as execute, but returns the error description instead of passing it
      /// out. The result is empty on success.
      /// </summary>
      public string executeUdp( string aP0_BasePath ,
                                GXplorer.Services.Sdtgxpl_RecordsetCacheInfo aP1_RecordsetCacheInfo ,
                                bool aP2_LayoutChanged ,
                                string aP3_ObjectType ,
                                GXplorer.Services.Sdtgxpl_QueryInfo aP4_QueryInfo ,
                                GXplorer.Services.Sdtgxpl_DataproviderInfo aP5_DataproviderInfo ,
                                IGxCollection aP6_RuntimeFields ,
                                IGxCollection aP7_RuntimeParameters ,
                                bool aP8_AllowAxesOrderChange ,
                                string aP9_ShowDataLabelsIn ,
                                bool aP10_UseCache ,
                                IGxCollection aP11_AppSettings ,
                                ref int aP12_PageNumber ,
                                int aP13_PageSize ,
                                ref bool aP14_ReturnTotPages ,
                                IGxCollection aP15_AxesInfo ,
                                IGxCollection aP16_Filters ,
                                IGxCollection aP17_ExpandCollapseInfoCol ,
                                out string aP18_XML )
      {
         this.AV91BasePath = aP0_BasePath;
         this.AV56RecordsetCacheInfo = aP1_RecordsetCacheInfo;
         this.AV96LayoutChanged = aP2_LayoutChanged;
         this.AV49ObjectType = aP3_ObjectType;
         this.AV54QueryInfo = aP4_QueryInfo;
         this.AV22DataproviderInfo = aP5_DataproviderInfo;
         this.AV64RuntimeFields = aP6_RuntimeFields;
         this.AV65RuntimeParameters = aP7_RuntimeParameters;
         this.AV8AllowAxesOrderChange = aP8_AllowAxesOrderChange;
         this.AV67ShowDataLabelsIn = aP9_ShowDataLabelsIn;
         this.AV80UseCache = aP10_UseCache;
         this.AV9AppSettings = aP11_AppSettings;
         this.AV50PageNumber = aP12_PageNumber;
         this.AV51PageSize = aP13_PageSize;
         this.AV58ReturnTotPages = aP14_ReturnTotPages;
         this.AV10AxesInfo = aP15_AxesInfo;
         this.AV32Filters = aP16_Filters;
         this.AV27ExpandCollapseInfoCol = aP17_ExpandCollapseInfoCol;
         this.AV86XML = "" ;
         this.AV26ErrDsc = "" ;
         initialize();
         executePrivate();
         aP12_PageNumber=this.AV50PageNumber;
         aP14_ReturnTotPages=this.AV58ReturnTotPages;
         aP18_XML=this.AV86XML;
         aP19_ErrDsc=this.AV26ErrDsc;
         return AV26ErrDsc ;
      }

      public void executeSubmit( string aP0_BasePath ,
                                 GXplorer.Services.Sdtgxpl_RecordsetCacheInfo aP1_RecordsetCacheInfo ,
                                 bool aP2_LayoutChanged ,
                                 string aP3_ObjectType ,
                                 GXplorer.Services.Sdtgxpl_QueryInfo aP4_QueryInfo ,
                                 GXplorer.Services.Sdtgxpl_DataproviderInfo aP5_DataproviderInfo ,
                                 IGxCollection aP6_RuntimeFields ,
                                 IGxCollection aP7_RuntimeParameters ,
                                 bool aP8_AllowAxesOrderChange ,
                                 string aP9_ShowDataLabelsIn ,
                                 bool aP10_UseCache ,
                                 IGxCollection aP11_AppSettings ,
                                 ref int aP12_PageNumber ,
                                 int aP13_PageSize ,
                                 ref bool aP14_ReturnTotPages ,
                                 IGxCollection aP15_AxesInfo ,
                                 IGxCollection aP16_Filters ,
                                 IGxCollection aP17_ExpandCollapseInfoCol ,
                                 out string aP18_XML ,
                                 out string aP19_ErrDsc )
      {
         // Asynchronous entry point. The work is done by a new standalone instance, which takes
         // the caller's submit settings through SetSubmitInitialConfig before its initialize.
         gxpl_getpagedataforpivottable_main objgxpl_getpagedataforpivottable_main;
         objgxpl_getpagedataforpivottable_main = new gxpl_getpagedataforpivottable_main();
         objgxpl_getpagedataforpivottable_main.AV91BasePath = aP0_BasePath;
         objgxpl_getpagedataforpivottable_main.AV56RecordsetCacheInfo = aP1_RecordsetCacheInfo;
         objgxpl_getpagedataforpivottable_main.AV96LayoutChanged = aP2_LayoutChanged;
         objgxpl_getpagedataforpivottable_main.AV49ObjectType = aP3_ObjectType;
         objgxpl_getpagedataforpivottable_main.AV54QueryInfo = aP4_QueryInfo;
         objgxpl_getpagedataforpivottable_main.AV22DataproviderInfo = aP5_DataproviderInfo;
         objgxpl_getpagedataforpivottable_main.AV64RuntimeFields = aP6_RuntimeFields;
         objgxpl_getpagedataforpivottable_main.AV65RuntimeParameters = aP7_RuntimeParameters;
         objgxpl_getpagedataforpivottable_main.AV8AllowAxesOrderChange = aP8_AllowAxesOrderChange;
         objgxpl_getpagedataforpivottable_main.AV67ShowDataLabelsIn = aP9_ShowDataLabelsIn;
         objgxpl_getpagedataforpivottable_main.AV80UseCache = aP10_UseCache;
         objgxpl_getpagedataforpivottable_main.AV9AppSettings = aP11_AppSettings;
         objgxpl_getpagedataforpivottable_main.AV50PageNumber = aP12_PageNumber;
         objgxpl_getpagedataforpivottable_main.AV51PageSize = aP13_PageSize;
         objgxpl_getpagedataforpivottable_main.AV58ReturnTotPages = aP14_ReturnTotPages;
         objgxpl_getpagedataforpivottable_main.AV10AxesInfo = aP15_AxesInfo;
         objgxpl_getpagedataforpivottable_main.AV32Filters = aP16_Filters;
         objgxpl_getpagedataforpivottable_main.AV27ExpandCollapseInfoCol = aP17_ExpandCollapseInfoCol;
         objgxpl_getpagedataforpivottable_main.AV86XML = "" ;
         objgxpl_getpagedataforpivottable_main.AV26ErrDsc = "" ;
         objgxpl_getpagedataforpivottable_main.context.SetSubmitInitialConfig(context);
         objgxpl_getpagedataforpivottable_main.initialize();
         // Runs on a pool thread using a separate instance. The ref arguments are handed back from
         // that instance as passed in; the out values are read from this instance at once, so they
         // hold only its current values and not the results of the queued run.
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback( executePrivateCatch )), (Object) objgxpl_getpagedataforpivottable_main);
         aP12_PageNumber=objgxpl_getpagedataforpivottable_main.AV50PageNumber;
         aP14_ReturnTotPages=objgxpl_getpagedataforpivottable_main.AV58ReturnTotPages;
         aP18_XML=this.AV86XML;
         aP19_ErrDsc=this.AV26ErrDsc;
      }

      /// <summary>
      /// Entry point for the queued run. The error is logged to the event log and not rethrown.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_getpagedataforpivottable_main)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      /// <summary>
      /// Runs the whole pipeline for one call. Each GXt_ field is a temporary: the AV value is
      /// copied into it, it is passed as the out argument, and the result is copied back.
      /// </summary>
      void executePrivate( )
      {
         // Design-time fields come from the query info when the object type equals "Query"; any
         // other value takes them from the data provider info.
         AV101DesigntimeFields = ((StringUtil.StrCmp(AV49ObjectType, "Query")==0) ? AV54QueryInfo.gxTpr_Fields : AV22DataproviderInfo.gxTpr_Fields);
         // Runtime field settings are merged over the design-time list. The result is AV30Fields,
         // the working field list that later steps change by reference.
         new GXplorer.Services.gxpl_substitutefieldvalues(context ).execute( AV101DesigntimeFields,  AV64RuntimeFields,  AV8AllowAxesOrderChange, out  AV30Fields) ;
         new GXplorer.Services.gxpl_getspecialfieldsinfo(context ).execute( AV30Fields,  AV101DesigntimeFields,  true, out  AV68SpecialFieldsInfo) ;
         new GXplorer.Services.gxpl_getrecordset(context ).execute( AV91BasePath,  AV56RecordsetCacheInfo,  AV68SpecialFieldsInfo,  AV49ObjectType,  AV54QueryInfo,  AV22DataproviderInfo,  AV65RuntimeParameters,  AV80UseCache,  AV9AppSettings, out  AV55Recordset) ;
         // A non-empty Errdsc skips all line building and XML writing. XML then stays empty and
         // only the error text is returned.
         if ( StringUtil.StrCmp(AV55Recordset.gxTpr_Errdsc, "") == 0 )
         {
            new GXplorer.Services.gxpl_addspecialfields(context ).execute( ref  AV30Fields, ref  AV55Recordset, ref  AV68SpecialFieldsInfo) ;
            new GXplorer.Services.gxpl_mergeuiandmetadatainfo(context ).execute( AV10AxesInfo, ref  AV30Fields) ;
            // Splits field positions into row, column and data-field groups. The lists "with
            // subtotals" and DataFieldsInfo decide which subtotal lines and cells are produced.
            new GXplorer.Services.gxpl_splitfieldindexesbyaxistype(context ).execute( AV55Recordset,  AV30Fields,  AV67ShowDataLabelsIn, out  AV61RowIndexes, out  AV62RowIndexesWithSubtotals, out  AV16ColumnIndexes, out  AV93ColumnIndexesWithSubtotals, out  AV21DataFieldsInfo) ;
            // The line set is rebuilt only when the layout changed or the set has no lines.
            // Otherwise the existing lines are reused, and only paging and writing run.
            if ( AV96LayoutChanged || new GXplorer.Services.gxpl_linesetisempty(context ).executeUdp( AV55Recordset.gxTpr_Currentlineset) )
            {
               if ( AV96LayoutChanged )
               {
                  // Clears the old lines so that the rebuild below starts from an empty set after
                  // a layout change.
                  new GXplorer.Services.gxpl_linesetsetempty(context ).execute(  AV55Recordset.gxTpr_Currentlineset) ;
               }
               new GXplorer.Services.gxpl_getvalidorders(context ).execute( AV10AxesInfo,  AV30Fields,  true, out  AV33FirstOrder, out  AV57RemainingOrders) ;
               // A page size of zero means one page holding every visible line. The page number is
               // forced to 1 and the totals are always reported.
               if ( AV51PageSize == 0 )
               {
                  AV50PageNumber = 1;
                  AV58ReturnTotPages = true;
               }
               GXt_boolean2 = AV81UseIndex;
               new GXplorer.Services.gxpl_isvaliddatafield(context ).execute( AV33FirstOrder.gxTpr_Datafield,  AV30Fields, out  GXt_boolean2) ;
               // The index is used only when the first valid order names a data field and that
               // field is valid among the working fields. An empty data-field name turns the index
               // off even when the validity check passes.
               AV81UseIndex = (StringUtil.StrCmp(AV33FirstOrder.gxTpr_Datafield, "")!=0) && (GXt_boolean2) ;
               if ( AV81UseIndex )
               {
                  GXt_Sdtgxpl_Index3 = AV39Index;
                  new GXplorer.Services.gxpl_getfullindex(context ).execute( AV33FirstOrder.gxTpr_Datafield,  AV57RemainingOrders,  AV30Fields, ref  AV55Recordset,  AV68SpecialFieldsInfo, out  GXt_Sdtgxpl_Index3) ;
                  AV39Index = GXt_Sdtgxpl_Index3;
               }
               // Column headers are built once per rebuild. The column and cell writers later read
               // them by position.
               new GXplorer.Services.gxpl_calculatelinesetcolumnheaders(context ).execute( AV55Recordset,  AV30Fields,  AV68SpecialFieldsInfo,  AV32Filters,  AV27ExpandCollapseInfoCol,  AV10AxesInfo,  AV16ColumnIndexes,  AV93ColumnIndexesWithSubtotals,  AV21DataFieldsInfo) ;
               // LastRowNumber stays 0 when no valid row is found. The code after the scan uses
               // this to recognise an empty result.
               AV44LastRowNumber = 0;
               // Finds the first row that passes the filters, starting at position 1 and moving
               // the cursor, through the index when UseIndex is set. EOF means no such row exists.
               new GXplorer.Services.gxpl_firstvalidrow(context ).execute( AV55Recordset,  AV81UseIndex,  AV39Index,  AV33FirstOrder,  AV32Filters, ref  AV19Cursor,  1, out  AV63RowNumber, out  AV25EOF, out  AV45LastValidPosition) ;
               if ( ! AV25EOF )
               {
                  // The first row always opens a plain, non-subtotal line at level 0 before its
                  // values are added.
                  new GXplorer.Services.gxpl_newlines(context ).execute( AV55Recordset,  AV63RowNumber,  AV30Fields,  false,  AV61RowIndexes,  0,  AV62RowIndexesWithSubtotals,  AV21DataFieldsInfo,  AV27ExpandCollapseInfoCol) ;
                  new GXplorer.Services.gxpl_addvaluestocurrentline(context ).execute( AV55Recordset,  AV63RowNumber,  AV21DataFieldsInfo,  AV30Fields,  AV68SpecialFieldsInfo) ;
               }
               while ( ! AV25EOF )
               {
                  // The previous row number is kept so that the next row can be compared with it,
                  // and so that closing subtotal lines take their header values from the row they
                  // summarise.
                  AV44LastRowNumber = AV63RowNumber;
                  new GXplorer.Services.gxpl_nextvalidrow(context ).execute( AV55Recordset,  AV81UseIndex,  AV39Index,  AV33FirstOrder,  AV32Filters, ref  AV19Cursor, ref  AV63RowNumber, out  AV25EOF) ;
                  if ( ! AV25EOF )
                  {
                     // Compares the previous and current rows over the row and column indexes. It
                     // reports whether they fall on the same line and the first row-index level
                     // that differs. The Dummy outputs are ignored.
                     new GXplorer.Services.gxpl_comparerows(context ).execute( AV55Recordset,  AV44LastRowNumber,  AV63RowNumber,  AV30Fields,  true,  AV61RowIndexes,  true,  AV16ColumnIndexes,  AV27ExpandCollapseInfoCol, out  AV66SameRow, out  AV34FirstRowIndexWithDifferences, out  AV23DummyBoolean, out  AV24DummyInteger) ;
                     if ( ! AV66SameRow )
                     {
                        // On a new line, subtotal lines are written from the deepest level that
                        // has a subtotal up to the first level that differs, using the previous
                        // row. Example: with a last subtotal level of 2 and a first difference at
                        // level 1, it writes subtotals at 2 and then 1. With the first difference
                        // at 3, the loop test fails and no subtotal is written. A plain line for
                        // the current row follows.
                        GXt_int4 = AV43LastRowIndexWithSubtotal;
                        new GXplorer.Services.gxpl_lastindexwithsubtotal(context ).execute( AV55Recordset,  AV44LastRowNumber,  AV27ExpandCollapseInfoCol,  AV30Fields,  AV61RowIndexes, out  GXt_int4) ;
                        AV43LastRowIndexWithSubtotal = GXt_int4;
                        AV38i = AV43LastRowIndexWithSubtotal;
                        while ( AV38i >= AV34FirstRowIndexWithDifferences )
                        {
                           new GXplorer.Services.gxpl_newlines(context ).execute( AV55Recordset,  AV44LastRowNumber,  AV30Fields,  true,  AV61RowIndexes,  AV38i,  AV62RowIndexesWithSubtotals,  AV21DataFieldsInfo,  AV27ExpandCollapseInfoCol) ;
                           AV38i = (int)(AV38i+-1);
                        }
                        new GXplorer.Services.gxpl_newlines(context ).execute( AV55Recordset,  AV63RowNumber,  AV30Fields,  false,  AV61RowIndexes,  0,  AV62RowIndexesWithSubtotals,  AV21DataFieldsInfo,  AV27ExpandCollapseInfoCol) ;
                     }
                     // Every row's values are added to the current line, whether that line is new
                     // or continued.
                     new GXplorer.Services.gxpl_addvaluestocurrentline(context ).execute( AV55Recordset,  AV63RowNumber,  AV21DataFieldsInfo,  AV30Fields,  AV68SpecialFieldsInfo) ;
                  }
               }
               // With no rows, the level stays 0, so the closing loop below still runs once, for
               // level 0.
               if ( AV44LastRowNumber == 0 )
               {
                  AV43LastRowIndexWithSubtotal = 0;
               }
               else
               {
                  GXt_int4 = AV43LastRowIndexWithSubtotal;
                  new GXplorer.Services.gxpl_lastindexwithsubtotal(context ).execute( AV55Recordset,  AV44LastRowNumber,  AV27ExpandCollapseInfoCol,  AV30Fields,  AV61RowIndexes, out  GXt_int4) ;
                  AV43LastRowIndexWithSubtotal = GXt_int4;
               }
               // After the scan, open groups are closed from the deepest subtotal level down to
               // level 0. These lines count as subtotals only when RowIndexes has at least one
               // entry.
               AV95IsSubtotal = AV61RowIndexes.Count>0;
               AV38i = AV43LastRowIndexWithSubtotal;
               while ( AV38i >= 0 )
               {
                  new GXplorer.Services.gxpl_newlines(context ).execute( AV55Recordset,  AV44LastRowNumber,  AV30Fields,  AV95IsSubtotal,  AV61RowIndexes,  AV38i,  AV62RowIndexesWithSubtotals,  AV21DataFieldsInfo,  AV27ExpandCollapseInfoCol) ;
                  AV38i = (int)(AV38i+-1);
               }
            }
            // The XML is built in memory. It nests Recordset, then Page, then the optional
            // Columns, then Rows; each Row holds a Header followed by Cells.
            AV87XMLWriter.OpenToString();
            AV87XMLWriter.WriteStartDocument("UTF-8", 0);
            AV87XMLWriter.WriteStartElement("Recordset");
            // RecordCount is the number of visible lines in the current line set, the same count
            // the Rows loop pages through.
            if ( AV58ReturnTotPages )
            {
               AV77TotRecords = AV55Recordset.gxTpr_Currentlineset.gxTpr_Visiblelinenumbers.Count;
               GXt_int4 = AV76TotPages;
               new GXplorer.Services.gxpl_getpagestotal(context ).execute( AV77TotRecords,  AV51PageSize, out  GXt_int4) ;
               AV76TotPages = GXt_int4;
               // Str with length 8 and no decimals, followed by LTrim, writes the integer as plain
               // digits; for example, 1234 is written as "1234".
               AV87XMLWriter.WriteAttribute("RecordCount", StringUtil.LTrim( StringUtil.Str( (decimal)(AV77TotRecords), 8, 0)));
               AV87XMLWriter.WriteAttribute("PageCount", StringUtil.LTrim( StringUtil.Str( (decimal)(AV76TotPages), 8, 0)));
            }
            // In Columns mode each column group holds one cell per info item and lines do not
            // rotate. Otherwise each group is one column wide, lines cycle through the info items,
            // and the first item that is not a component must be found.
            if ( StringUtil.StrCmp(AV21DataFieldsInfo.gxTpr_Showdatalabelsin, "Columns") == 0 )
            {
               AV72TotColumnsPerGroup = AV21DataFieldsInfo.gxTpr_Info.Count;
               AV79TotRowsPerGroup = 1;
            }
            else
            {
               AV72TotColumnsPerGroup = 1;
               AV79TotRowsPerGroup = AV21DataFieldsInfo.gxTpr_Info.Count;
               // The scan is 1-based. If every item is a component, the start index keeps whatever
               // value the field already held.
               AV38i = 1;
               while ( AV38i <= AV21DataFieldsInfo.gxTpr_Info.Count )
               {
                  if ( ! new GXplorer.Services.gxpl_iscomponentinfoitem(context).executeUdp( ((Sdtgxpl_DataFieldsInfo_InfoItem)AV21DataFieldsInfo.gxTpr_Info.Item(AV38i))) )
                  {
                     AV102DataFieldInfoStartIndex = AV38i;
                     break;
                  }
                  AV38i = (int)(AV38i+1);
               }
            }
            AV87XMLWriter.WriteStartElement("Page");
            AV87XMLWriter.WriteAttribute("PageNumber", StringUtil.LTrim( StringUtil.Str( (decimal)(AV50PageNumber), 8, 0)));
            // Column headers are written only on page 1; later pages carry rows only.
            if ( AV50PageNumber == 1 )
            {
               /* Execute user subroutine: S111 */
               S111 ();
               if (returnInSub)
               {
                  cleanup();
                  return;
               }
            }
            AV87XMLWriter.WriteStartElement("Rows");
            // Page bounds are 1-based and inclusive. Example: page 3 with size 20 gives Start 41
            // and End 60; with 50 visible lines, End is cut to 50. A size of 0 gives Start 1 and
            // End equal to the full count. When Start is past the count, no Row is written.
            AV69Start = (int)((AV50PageNumber-1)*AV51PageSize+1);
            AV90End = (int)(AV50PageNumber*AV51PageSize);
            if ( AV51PageSize == 0 || ( AV90End > AV55Recordset.gxTpr_Currentlineset.gxTpr_Visiblelinenumbers.Count ) )
            {
               AV90End = AV55Recordset.gxTpr_Currentlineset.gxTpr_Visiblelinenumbers.Count;
            }
            // Collects the field-name indexes whose values are translated. S121 checks each header
            // axis against this list.
            GXt_objcol_int5 = AV99TranslatableFieldNameIndexes;
            new GXplorer.Services.gxpl_gettranslatablefieldnameindexes(context ).execute( AV30Fields,  AV55Recordset.gxTpr_Allfieldnames, out  GXt_objcol_int5) ;
            AV99TranslatableFieldNameIndexes = GXt_objcol_int5;
            // Starts one below the start index so that the first increment in Rows mode lands on
            // it.
            AV103DataFieldInfoIndex = (int)(AV102DataFieldInfoStartIndex-1);
            AV47LineNumber = AV69Start;
            while ( AV47LineNumber <= AV90End )
            {
               // In Rows mode, successive lines rotate through the info items and wrap back to the
               // start index after the last one. Example: with 3 items and the first non-component
               // at position 2, lines get indexes 2, 3, 2, 3.
               if ( StringUtil.StrCmp(AV21DataFieldsInfo.gxTpr_Showdatalabelsin, "Rows") == 0 )
               {
                  AV103DataFieldInfoIndex = (int)(AV103DataFieldInfoIndex+1);
                  if ( AV103DataFieldInfoIndex > AV79TotRowsPerGroup )
                  {
                     AV103DataFieldInfoIndex = AV102DataFieldInfoStartIndex;
                  }
               }
               // Page positions are mapped through VisibleLineNumbers to the real position in
               // Lines, so lines not listed there never appear in the output.
               AV100VisibleLineNumber = (int)(AV55Recordset.gxTpr_Currentlineset.gxTpr_Visiblelinenumbers.GetNumeric(AV47LineNumber));
               AV46Line_ = ((Sdtgxpl_Line)AV55Recordset.gxTpr_Currentlineset.gxTpr_Lines.Item(AV100VisibleLineNumber));
               AV87XMLWriter.WriteStartElement("Row");
               // S121 writes from AV88Header, so it is set first. The same header is kept as
               // RowHeader for the subtotal test in S131.
               AV88Header = AV46Line_.gxTpr_Header;
               /* Execute user subroutine: S121 */
               S121 ();
               if (returnInSub)
               {
                  cleanup();
                  return;
               }
               AV97RowHeader = AV46Line_.gxTpr_Header;
               /* Execute user subroutine: S131 */
               S131 ();
               if (returnInSub)
               {
                  cleanup();
                  return;
               }
               AV87XMLWriter.WriteEndElement();
               AV47LineNumber = (int)(AV47LineNumber+1);
            }
            // Closes Rows, Page and Recordset, in that order.
            AV87XMLWriter.WriteEndElement();
            AV87XMLWriter.WriteEndElement();
            AV87XMLWriter.WriteEndElement();
            // The result string is read before the writer is closed.
            AV86XML = AV87XMLWriter.ResultingString;
            AV87XMLWriter.Close();
         }
         // ErrDsc is taken from the recordset on both paths, so it is empty after a successful
         // build.
         AV26ErrDsc = AV55Recordset.gxTpr_Errdsc;
         cleanup();
      }

      /// <summary>
      /// Writes the Columns element. The group count is the number of column headers divided by the
      /// group width using intdiv. Example: 6 headers and 3 data fields in Columns mode give 2
      /// groups, reading headers 1 to 3 and then 4 to 6. In Columns mode, component info items are
      /// skipped; in Rows mode the width is 1 and every header is written.
      /// </summary>
      protected void S111( )
      {
         /* 'WRITECOLUMNS' Routine */
         AV87XMLWriter.WriteStartElement("Columns");
         new GXplorer.Services.gxpl_intdiv(context ).execute( (decimal)(AV55Recordset.gxTpr_Currentlineset.gxTpr_Columnheaders.Count), (decimal)(AV72TotColumnsPerGroup), out  GXt_int4) ;
         AV74TotGroups = GXt_int4;
         AV36GroupNumber = 1;
         while ( AV36GroupNumber <= AV74TotGroups )
         {
            AV70StartColumn = (int)(AV72TotColumnsPerGroup*(AV36GroupNumber-1)+1);
            AV38i = 1;
            while ( AV38i <= AV72TotColumnsPerGroup )
            {
               AV40InfoItem = ((Sdtgxpl_DataFieldsInfo_InfoItem)AV21DataFieldsInfo.gxTpr_Info.Item(AV38i));
               if ( ! new GXplorer.Services.gxpl_iscomponentinfoitem(context).executeUdp( AV40InfoItem) || ( StringUtil.StrCmp(AV21DataFieldsInfo.gxTpr_Showdatalabelsin, "Rows") == 0 ) )
               {
                  AV88Header = ((Sdtgxpl_Header)AV55Recordset.gxTpr_Currentlineset.gxTpr_Columnheaders.Item(AV70StartColumn+AV38i-1));
                  /* Execute user subroutine: S121 */
                  S121 ();
                  if (returnInSub) return;
               }
               AV38i = (int)(AV38i+1);
            }
            AV36GroupNumber = (int)(AV36GroupNumber+1);
         }
         AV87XMLWriter.WriteEndElement();
      }

      /// <summary>
      /// Writes one Header element from AV88Header: a Subtotal flag, the data-field name when its
      /// index is non-zero, and one child element per axis, named after the axis field and holding
      /// its value.
      /// </summary>
      protected void S121( )
      {
         /* 'WRITEHEADER' Routine */
         AV87XMLWriter.WriteStartElement("Header");
         if ( AV88Header.gxTpr_Issubtotal )
         {
            AV87XMLWriter.WriteAttribute("Subtotal", "true");
         }
         if ( AV88Header.gxTpr_Datafieldnameindex != 0 )
         {
            AV87XMLWriter.WriteAttribute("DataField", AV55Recordset.gxTpr_Allfieldnames.GetString(AV88Header.gxTpr_Datafieldnameindex));
         }
         AV106GXV1 = 1;
         while ( AV106GXV1 <= AV88Header.gxTpr_Axes.Count )
         {
            AV37HeaderAxis = ((Sdtgxpl_Header_Axis)AV88Header.gxTpr_Axes.Item(AV106GXV1));
            if ( AV37HeaderAxis.gxTpr_Value.gxTpr_Isnull )
            {
               AV94FieldValue = "";
            }
            else
            {
               AV94FieldValue = AV37HeaderAxis.gxTpr_Value.gxTpr_Value;
               // A positive IndexOf result counts as membership. Only then is the value passed
               // through context.GetMessage.
               if ( AV99TranslatableFieldNameIndexes.IndexOf(AV37HeaderAxis.gxTpr_Fieldnameindex) > 0 )
               {
                  AV94FieldValue = context.GetMessage( AV94FieldValue, "");
               }
            }
            AV87XMLWriter.WriteElement(AV55Recordset.gxTpr_Allfieldnames.GetString(AV37HeaderAxis.gxTpr_Fieldnameindex), AV94FieldValue);
            // A null value is written as empty text plus an IsNull attribute, so it can be told
            // apart from a real empty string.
            if ( AV37HeaderAxis.gxTpr_Value.gxTpr_Isnull )
            {
               AV87XMLWriter.WriteAttribute("IsNull", StringUtil.BoolToStr( true));
            }
            AV106GXV1 = (int)(AV106GXV1+1);
         }
         AV87XMLWriter.WriteEndElement();
      }

      /// <summary>
      /// Writes the Cells of the current line. Column numbers advance once per slot in each group,
      /// and the outer test is checked only after a whole group, so columns are consumed in whole
      /// groups.
      /// </summary>
      protected void S131( )
      {
         /* 'WRITECELLS' Routine */
         AV87XMLWriter.WriteStartElement("Cells");
         AV17ColumnNumber = 0;
         while ( AV17ColumnNumber < AV46Line_.gxTpr_Columns.Count )
         {
            AV42j = 1;
            while ( AV42j <= AV72TotColumnsPerGroup )
            {
               AV17ColumnNumber = (int)(AV17ColumnNumber+1);
               AV92ColumnHeader = ((Sdtgxpl_Header)AV55Recordset.gxTpr_Currentlineset.gxTpr_Columnheaders.Item(AV17ColumnNumber));
               // In Columns mode, the j-th info item belongs to the j-th column of the group, and
               // component items produce no Cell. In Rows mode the width is 1, and the line's
               // rotating info item applies to every column.
               if ( StringUtil.StrCmp(AV21DataFieldsInfo.gxTpr_Showdatalabelsin, "Columns") == 0 )
               {
                  AV40InfoItem = ((Sdtgxpl_DataFieldsInfo_InfoItem)AV21DataFieldsInfo.gxTpr_Info.Item(AV42j));
                  GXt_boolean2 = AV52PrintColumn;
                  new GXplorer.Services.gxpl_iscomponentinfoitem(context ).execute( AV40InfoItem, out  GXt_boolean2) ;
                  AV52PrintColumn = !GXt_boolean2;
               }
               else
               {
                  AV40InfoItem = ((Sdtgxpl_DataFieldsInfo_InfoItem)AV21DataFieldsInfo.gxTpr_Info.Item(AV103DataFieldInfoIndex));
                  AV52PrintColumn = true;
               }
               if ( AV52PrintColumn )
               {
                  AV71Subtotal = ((Sdtgxpl_Subtotal)AV46Line_.gxTpr_Columns.Item(AV17ColumnNumber));
                  // A value is computed when the subtotal holds items or when either the row or
                  // the column header is a subtotal. Otherwise an empty Cell keeps the column
                  // position.
                  if ( ( AV71Subtotal.gxTpr_Totitems > 0 ) || AV97RowHeader.gxTpr_Issubtotal || AV92ColumnHeader.gxTpr_Issubtotal )
                  {
                     // The info item's aggregation decides how the subtotal is reduced to one
                     // number, which realtostring then turns into text.
                     new GXplorer.Services.gxpl_getsubtotalvalue(context ).execute( AV71Subtotal,  AV40InfoItem.gxTpr_Aggregation, out  GXt_decimal6) ;
                     AV98SubtotalValue = GXt_decimal6;
                     AV87XMLWriter.WriteElement("Cell", new GXplorer.Services.gxpl_realtostring(context).executeUdp( AV98SubtotalValue));
                  }
                  else
                  {
                     AV87XMLWriter.WriteElement("Cell", "");
                  }
               }
               AV42j = (int)(AV42j+1);
            }
         }
         AV87XMLWriter.WriteEndElement();
      }

      /// <summary>
      /// Runs at the end of every executePrivate path. Connections are closed only for a standalone
      /// instance, so a shared context stays open.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Gives every working variable a new empty object, so nothing carries over from an earlier
      /// run on the same instance. It also resets the context error code to 0.
      /// </summary>
      public override void initialize( )
      {
         AV101DesigntimeFields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
         AV30Fields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
         AV68SpecialFieldsInfo = new GXplorer.Services.Sdtgxpl_SpecialFieldsInfo(context);
         GXt_Sdtgxpl_SpecialFieldsInfo1 = new GXplorer.Services.Sdtgxpl_SpecialFieldsInfo(context);
         AV55Recordset = new GXplorer.Services.Sdtgxpl_Recordset(context);
         AV61RowIndexes = new GxSimpleCollection();
         AV62RowIndexesWithSubtotals = new GxSimpleCollection();
         AV16ColumnIndexes = new GxSimpleCollection();
         AV93ColumnIndexesWithSubtotals = new GxSimpleCollection();
         AV21DataFieldsInfo = new GXplorer.Services.Sdtgxpl_DataFieldsInfo(context);
         AV33FirstOrder = new GXplorer.Services.Sdtgxpl_IndexOrder(context);
         AV57RemainingOrders = new GxObjectCollection( context, "gxpl_IndexOrder", "", "Sdtgxpl_IndexOrder", "GXplorer.Services");
         AV39Index = new GXplorer.Services.Sdtgxpl_Index(context);
         GXt_Sdtgxpl_Index3 = new GXplorer.Services.Sdtgxpl_Index(context);
         AV19Cursor = new GXplorer.Services.Sdtgxpl_IndexCursor(context);
         // The writer is given the application's physical path. Its output goes to a string
         // through OpenToString.
         AV87XMLWriter = new GeneXus.XML.GXXMLWriter(context.GetPhysicalPath());
         AV99TranslatableFieldNameIndexes = new GxSimpleCollection();
         GXt_objcol_int5 = new GxSimpleCollection();
         AV46Line_ = new GXplorer.Services.Sdtgxpl_Line(context);
         AV88Header = new GXplorer.Services.Sdtgxpl_Header(context);
         AV97RowHeader = new GXplorer.Services.Sdtgxpl_Header(context);
         AV40InfoItem = new GXplorer.Services.Sdtgxpl_DataFieldsInfo_InfoItem(context);
         AV37HeaderAxis = new GXplorer.Services.Sdtgxpl_Header_Axis(context);
         AV94FieldValue = "";
         AV92ColumnHeader = new GXplorer.Services.Sdtgxpl_Header(context);
         AV71Subtotal = new GXplorer.Services.Sdtgxpl_Subtotal(context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// Page number, 1-based, read and written back to the caller.
      /// </summary>
      private int AV50PageNumber ;
      /// <summary>
      /// Number of lines per page; 0 puts all visible lines on one page.
      /// </summary>
      private int AV51PageSize ;
      private int AV44LastRowNumber ;
      private int AV63RowNumber ;
      private int AV45LastValidPosition ;
      private int AV34FirstRowIndexWithDifferences ;
      private int AV24DummyInteger ;
      private int AV43LastRowIndexWithSubtotal ;
      private int AV38i ;
      private int AV77TotRecords ;
      private int AV76TotPages ;
      private int AV72TotColumnsPerGroup ;
      private int AV79TotRowsPerGroup ;
      /// <summary>
      /// 1-based position of the first non-component info item. It is used only in Rows mode to
      /// restart the rotation.
      /// </summary>
      private int AV102DataFieldInfoStartIndex ;
      private int AV69Start ;
      private int AV90End ;
      /// <summary>
      /// Info item used by the current line in Rows mode; it rotates as lines are written.
      /// </summary>
      private int AV103DataFieldInfoIndex ;
      private int AV47LineNumber ;
      private int AV100VisibleLineNumber ;
      private int AV74TotGroups ;
      private int GXt_int4 ;
      private int AV36GroupNumber ;
      private int AV70StartColumn ;
      private int AV106GXV1 ;
      private int AV17ColumnNumber ;
      private int AV42j ;
      private decimal AV98SubtotalValue ;
      private decimal GXt_decimal6 ;
      private string AV91BasePath ;
      private string AV49ObjectType ;
      private string AV67ShowDataLabelsIn ;
      private string AV26ErrDsc ;
      private string AV86XML ;
      private string AV94FieldValue ;
      private bool AV96LayoutChanged ;
      private bool AV8AllowAxesOrderChange ;
      private bool AV80UseCache ;
      private bool AV58ReturnTotPages ;
      private bool AV81UseIndex ;
      private bool AV25EOF ;
      private bool AV66SameRow ;
      private bool AV23DummyBoolean ;
      private bool AV95IsSubtotal ;
      /// <summary>
      /// Checked after every subroutine call; when it is set, the caller runs cleanup and stops
      /// writing.
      /// </summary>
      private bool returnInSub ;
      private bool AV52PrintColumn ;
      private bool GXt_boolean2 ;
      private int aP12_PageNumber ;
      private bool aP14_ReturnTotPages ;
      private string aP18_XML ;
      private string aP19_ErrDsc ;
      private GeneXus.XML.GXXMLWriter AV87XMLWriter ;
      /// <summary>
      /// Positions of the row-axis fields. Their count decides whether the closing lines are
      /// subtotals.
      /// </summary>
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV61RowIndexes ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV62RowIndexesWithSubtotals ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV16ColumnIndexes ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV93ColumnIndexesWithSubtotals ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV99TranslatableFieldNameIndexes ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection GXt_objcol_int5 ;
      [ObjectCollection(ItemType=typeof( GXplorer.Services.Sdtgxpl_AppSetting ))]
      private IGxCollection AV9AppSettings ;
      [ObjectCollection(ItemType=typeof( GXplorer.Services.Sdtgxpl_AxisInfo ))]
      private IGxCollection AV10AxesInfo ;
      [ObjectCollection(ItemType=typeof( GXplorer.Services.Sdtgxpl_Field ))]
      private IGxCollection AV64RuntimeFields ;
      [ObjectCollection(ItemType=typeof( GXplorer.Services.Sdtgxpl_Field ))]
      private IGxCollection AV101DesigntimeFields ;
      [ObjectCollection(ItemType=typeof( GXplorer.Services.Sdtgxpl_Field ))]
      private IGxCollection AV30Fields ;
      [ObjectCollection(ItemType=typeof( GXplorer.Services.Sdtgxpl_Parameter ))]
      private IGxCollection AV65RuntimeParameters ;
      [ObjectCollection(ItemType=typeof( GXplorer.Services.Sdtgxpl_ExpandCollapseInfo ))]
      private IGxCollection AV27ExpandCollapseInfoCol ;
      [ObjectCollection(ItemType=typeof( GXplorer.Services.Sdtgxpl_Filter ))]
      private IGxCollection AV32Filters ;
      [ObjectCollection(ItemType=typeof( GXplorer.Services.Sdtgxpl_IndexOrder ))]
      private IGxCollection AV57RemainingOrders ;
      private GXplorer.Services.Sdtgxpl_Header AV88Header ;
      private GXplorer.Services.Sdtgxpl_Header AV97RowHeader ;
      private GXplorer.Services.Sdtgxpl_Header AV92ColumnHeader ;
      private GXplorer.Services.Sdtgxpl_Header_Axis AV37HeaderAxis ;
      private GXplorer.Services.Sdtgxpl_IndexCursor AV19Cursor ;
      private GXplorer.Services.Sdtgxpl_DataFieldsInfo AV21DataFieldsInfo ;
      private GXplorer.Services.Sdtgxpl_DataFieldsInfo_InfoItem AV40InfoItem ;
      private GXplorer.Services.Sdtgxpl_DataproviderInfo AV22DataproviderInfo ;
      private GXplorer.Services.Sdtgxpl_IndexOrder AV33FirstOrder ;
      private GXplorer.Services.Sdtgxpl_Index AV39Index ;
      private GXplorer.Services.Sdtgxpl_Index GXt_Sdtgxpl_Index3 ;
      private GXplorer.Services.Sdtgxpl_Line AV46Line_ ;
      private GXplorer.Services.Sdtgxpl_Subtotal AV71Subtotal ;
      private GXplorer.Services.Sdtgxpl_QueryInfo AV54QueryInfo ;
      private GXplorer.Services.Sdtgxpl_Recordset AV55Recordset ;
      private GXplorer.Services.Sdtgxpl_SpecialFieldsInfo AV68SpecialFieldsInfo ;
      private GXplorer.Services.Sdtgxpl_SpecialFieldsInfo GXt_Sdtgxpl_SpecialFieldsInfo1 ;
      private GXplorer.Services.Sdtgxpl_RecordsetCacheInfo AV56RecordsetCacheInfo ;
   }

}
