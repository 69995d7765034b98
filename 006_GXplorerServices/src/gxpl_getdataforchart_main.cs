/*
 * Builds a chart description as XML for a query or data provider. It resolves the fields to show,
 * fetches a recordset through gxpl_getrecordset and splits the fields into categories and series.
 * It then writes a "graph" document through a GXXMLWriter into AV53XML and returns the recordset's
 * error text in AV52ErrDsc. Each public entry point copies its arguments into the AV fields, calls
 * initialize to build fresh working objects and then runs executePrivate, which picks the
 * single-series writer S111 or the multi-series writer S121 by the number of series. Both writers
 * share the number-format fields, the sorted record numbers and the row filter, and each normal
 * run ends in cleanup.
 */
using System;
using System.Drawing.Printing;
using System.Xml.Serialization;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Mime;
using GeneXus.Security;
using GeneXus.Utils;
using GeneXus.Management;
using GeneXus.Procedure;
using GeneXus.WebControls;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Http.GXNetCompatibility;
using GeneXus.XML;
using GeneXus.Search;
namespace GXplorer.Services
{
   /// <summary>
   /// An instance holds one request's state: every input, intermediate value and output lives in a
   /// field. Two calls running on one object at the same time would overwrite each other's values.
   /// </summary>
   public class gxpl_getdataforchart_main : GXProcedure
   {
      /// <summary>
      /// Standalone constructor. It creates a new context, loads data stores into it and sets
      /// IsMain, so cleanup later closes that context's connections. executeSubmit uses this
      /// constructor for its background instance.
      /// </summary>
      public gxpl_getdataforchart_main( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Nested-call constructor. It reuses the caller's context and leaves IsMain false, so
      /// cleanup does not close connections the caller still uses.
      /// </summary>
      public gxpl_getdataforchart_main( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Does nothing; the end-of-run work happens in cleanup.
      /// </summary>
      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry. Inputs are copied into fields, then initialize builds the collections
      /// and the XML writer that executePrivate needs, so it must run first. The two outputs are
      /// read back after executePrivate returns. On success aP20_XML holds the chart XML and
      /// aP21_ErrDsc is empty; when the recordset reports an error, aP21_ErrDsc holds that text and
      /// aP20_XML stays empty.
      /// </summary>
      public void execute( String aP0_BasePath ,
                           String aP1_ObjectType ,
                           Sdtgxpl_QueryInfo aP2_QueryInfo ,
                           Sdtgxpl_DataproviderInfo aP3_DataproviderInfo ,
                           String aP4_TextForNullValues ,
                           IGxCollection aP5_RuntimeFields ,
                           IGxCollection aP6_RuntimeParameters ,
                           String aP7_ChartType ,
                           Sdtgxpl_ChartFormat aP8_ChartFormat ,
                           String aP9_FontFamily ,
                           String aP10_FontSize ,
                           String aP11_FontColor ,
                           String aP12_RotateNames ,
                           String aP13_ShowValues ,
                           bool aP14_AllowAxesOrderChange ,
                           bool aP15_UseCache ,
                           String aP16_XAxisTitle ,
                           String aP17_YAxisTitle ,
                           int aP18_Width ,
                           IGxCollection aP19_AppSettings ,
                           out String aP20_XML ,
                           out String aP21_ErrDsc )
      {
         this.AV78BasePath = aP0_BasePath;
         this.AV51ObjectType = aP1_ObjectType;
         this.AV34QueryInfo = aP2_QueryInfo;
         this.AV18DataproviderInfo = aP3_DataproviderInfo;
         this.AV79TextForNullValues = aP4_TextForNullValues;
         this.AV40RuntimeFields = aP5_RuntimeFields;
         this.AV41RuntimeParameters = aP6_RuntimeParameters;
         this.AV14ChartType = aP7_ChartType;
         this.AV13ChartFormat = aP8_ChartFormat;
         this.AV24FontFamily = aP9_FontFamily;
         this.AV25FontSize = aP10_FontSize;
         this.AV23FontColor = aP11_FontColor;
         this.AV38RotateNames = aP12_RotateNames;
         this.AV45ShowValues = aP13_ShowValues;
         this.AV8AllowAxesOrderChange = aP14_AllowAxesOrderChange;
         this.AV47UseCache = aP15_UseCache;
         this.AV64XAxisTitle = aP16_XAxisTitle;
         this.AV65YAxisTitle = aP17_YAxisTitle;
         this.AV68Width = aP18_Width;
         this.AV74AppSettings = aP19_AppSettings;
         // Outputs start empty, so a failed fetch returns "" as the XML.
         this.AV53XML = "" ;
         this.AV52ErrDsc = "" ;
         initialize();
         executePrivate();
         aP20_XML=this.AV53XML;
         aP21_ErrDsc=this.AV52ErrDsc;
      }

      /// <summary>
      /// Same flow as execute, but the error text is the return value and aP20_XML is the only out
      /// parameter. The error text is also stored in the private field aP21_ErrDsc. The return
      /// value is "" on success.
      /// </summary>
      public String executeUdp( String aP0_BasePath ,
                                String aP1_ObjectType ,
                                Sdtgxpl_QueryInfo aP2_QueryInfo ,
                                Sdtgxpl_DataproviderInfo aP3_DataproviderInfo ,
                                String aP4_TextForNullValues ,
                                IGxCollection aP5_RuntimeFields ,
                                IGxCollection aP6_RuntimeParameters ,
                                String aP7_ChartType ,
                                Sdtgxpl_ChartFormat aP8_ChartFormat ,
                                String aP9_FontFamily ,
                                String aP10_FontSize ,
                                String aP11_FontColor ,
                                String aP12_RotateNames ,
                                String aP13_ShowValues ,
                                bool aP14_AllowAxesOrderChange ,
                                bool aP15_UseCache ,
                                String aP16_XAxisTitle ,
                                String aP17_YAxisTitle ,
                                int aP18_Width ,
                                IGxCollection aP19_AppSettings ,
                                out String aP20_XML )
      {
         this.AV78BasePath = aP0_BasePath;
         this.AV51ObjectType = aP1_ObjectType;
         this.AV34QueryInfo = aP2_QueryInfo;
         this.AV18DataproviderInfo = aP3_DataproviderInfo;
         this.AV79TextForNullValues = aP4_TextForNullValues;
         this.AV40RuntimeFields = aP5_RuntimeFields;
         this.AV41RuntimeParameters = aP6_RuntimeParameters;
         this.AV14ChartType = aP7_ChartType;
         this.AV13ChartFormat = aP8_ChartFormat;
         this.AV24FontFamily = aP9_FontFamily;
         this.AV25FontSize = aP10_FontSize;
         this.AV23FontColor = aP11_FontColor;
         this.AV38RotateNames = aP12_RotateNames;
         this.AV45ShowValues = aP13_ShowValues;
         this.AV8AllowAxesOrderChange = aP14_AllowAxesOrderChange;
         this.AV47UseCache = aP15_UseCache;
         this.AV64XAxisTitle = aP16_XAxisTitle;
         this.AV65YAxisTitle = aP17_YAxisTitle;
         this.AV68Width = aP18_Width;
         this.AV74AppSettings = aP19_AppSettings;
         this.AV53XML = "" ;
         this.AV52ErrDsc = "" ;
         initialize();
         executePrivate();
         aP20_XML=this.AV53XML;
         aP21_ErrDsc=this.AV52ErrDsc;
         return AV52ErrDsc ;
      }

      /// <summary>
      /// Background entry. It builds a separate standalone instance with its own context, copies
      /// the arguments into it and passes the caller's context to SetSubmitInitialConfig. It then
      /// initializes the instance and queues executePrivateCatch on the thread pool, wrapped by
      /// PropagateCulture. The method returns without waiting for the queued run.
      /// </summary>
      public void executeSubmit( String aP0_BasePath ,
                                 String aP1_ObjectType ,
                                 Sdtgxpl_QueryInfo aP2_QueryInfo ,
                                 Sdtgxpl_DataproviderInfo aP3_DataproviderInfo ,
                                 String aP4_TextForNullValues ,
                                 IGxCollection aP5_RuntimeFields ,
                                 IGxCollection aP6_RuntimeParameters ,
                                 String aP7_ChartType ,
                                 Sdtgxpl_ChartFormat aP8_ChartFormat ,
                                 String aP9_FontFamily ,
                                 String aP10_FontSize ,
                                 String aP11_FontColor ,
                                 String aP12_RotateNames ,
                                 String aP13_ShowValues ,
                                 bool aP14_AllowAxesOrderChange ,
                                 bool aP15_UseCache ,
                                 String aP16_XAxisTitle ,
                                 String aP17_YAxisTitle ,
                                 int aP18_Width ,
                                 IGxCollection aP19_AppSettings ,
                                 out String aP20_XML ,
                                 out String aP21_ErrDsc )
      {
         gxpl_getdataforchart_main objgxpl_getdataforchart_main;
         objgxpl_getdataforchart_main = new gxpl_getdataforchart_main();
         objgxpl_getdataforchart_main.AV78BasePath = aP0_BasePath;
         objgxpl_getdataforchart_main.AV51ObjectType = aP1_ObjectType;
         objgxpl_getdataforchart_main.AV34QueryInfo = aP2_QueryInfo;
         objgxpl_getdataforchart_main.AV18DataproviderInfo = aP3_DataproviderInfo;
         objgxpl_getdataforchart_main.AV79TextForNullValues = aP4_TextForNullValues;
         objgxpl_getdataforchart_main.AV40RuntimeFields = aP5_RuntimeFields;
         objgxpl_getdataforchart_main.AV41RuntimeParameters = aP6_RuntimeParameters;
         objgxpl_getdataforchart_main.AV14ChartType = aP7_ChartType;
         objgxpl_getdataforchart_main.AV13ChartFormat = aP8_ChartFormat;
         objgxpl_getdataforchart_main.AV24FontFamily = aP9_FontFamily;
         objgxpl_getdataforchart_main.AV25FontSize = aP10_FontSize;
         objgxpl_getdataforchart_main.AV23FontColor = aP11_FontColor;
         objgxpl_getdataforchart_main.AV38RotateNames = aP12_RotateNames;
         objgxpl_getdataforchart_main.AV45ShowValues = aP13_ShowValues;
         objgxpl_getdataforchart_main.AV8AllowAxesOrderChange = aP14_AllowAxesOrderChange;
         objgxpl_getdataforchart_main.AV47UseCache = aP15_UseCache;
         objgxpl_getdataforchart_main.AV64XAxisTitle = aP16_XAxisTitle;
         objgxpl_getdataforchart_main.AV65YAxisTitle = aP17_YAxisTitle;
         objgxpl_getdataforchart_main.AV68Width = aP18_Width;
         objgxpl_getdataforchart_main.AV74AppSettings = aP19_AppSettings;
         objgxpl_getdataforchart_main.AV53XML = "" ;
         objgxpl_getdataforchart_main.AV52ErrDsc = "" ;
         // Configures the new instance's own context from this one before any work runs on it.
         objgxpl_getdataforchart_main.context.SetSubmitInitialConfig(context);
         objgxpl_getdataforchart_main.initialize();
         // The new instance is passed as the state object, so executePrivateCatch casts it back
         // and runs executePrivate on that instance, not on this one.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_getdataforchart_main);
         aP20_XML=this.AV53XML;
         aP21_ErrDsc=this.AV52ErrDsc;
      }

      /// <summary>
      /// Entry point for the pool thread. An exception is written to the event log, not thrown
      /// again.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_getdataforchart_main)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      /// <summary>
      /// Core flow. Special-field info is derived and the recordset is fetched. Only when the
      /// recordset's Errdsc is empty are the special fields added, the fields split into categories
      /// and series, and the XML written.
      /// </summary>
      void executePrivate( )
      {
         // Only the exact value "Query" takes the query's fields; any other object type, including
         // an empty one, takes the data provider's fields.
         AV80DesigntimeFields = ((StringUtil.StrCmp(AV51ObjectType, "Query")==0) ? AV34QueryInfo.gxTpr_Fields : AV18DataproviderInfo.gxTpr_Fields) ;
         // Builds AV22Fields from the design-time fields, the runtime fields and the axes-order
         // flag. Every later step reads AV22Fields; only gxpl_getspecialfieldsinfo also gets the
         // design-time list.
         new gxpl_substitutefieldvalues(context ).execute(  AV80DesigntimeFields,  AV40RuntimeFields,  AV8AllowAxesOrderChange, out  AV22Fields) ;
         // The result comes back through this temporary and is then stored in
         // AV76SpecialFieldsInfo, which gxpl_getrecordset, gxpl_addspecialfields and
         // gxpl_fillspecialfields all read.
         GXt_Sdtgxpl_SpecialFieldsInfo1 = AV76SpecialFieldsInfo ;
         new gxpl_getspecialfieldsinfo(context ).execute(  AV22Fields,  AV80DesigntimeFields,  true, out  GXt_Sdtgxpl_SpecialFieldsInfo1) ;
         AV76SpecialFieldsInfo = GXt_Sdtgxpl_SpecialFieldsInfo1 ;
         // The fetch gets the base path, the query or data provider definition, the runtime
         // parameters, the cache flag and the app settings. AV77RecordsetCacheInfoDummy is the
         // object freshly built in initialize.
         new gxpl_getrecordset(context ).execute(  AV78BasePath,  AV77RecordsetCacheInfoDummy,  AV76SpecialFieldsInfo,  AV51ObjectType,  AV34QueryInfo,  AV18DataproviderInfo,  AV41RuntimeParameters,  AV47UseCache,  AV74AppSettings, out  AV37Recordset) ;
         // An empty Errdsc means success. Otherwise nothing is written and the error text is
         // returned below.
         if ( StringUtil.StrCmp(AV37Recordset.gxTpr_Errdsc, "") == 0 )
         {
            // All three arguments are passed by reference, so the field list, the recordset and
            // the special-field info can all change here before the split.
            new gxpl_addspecialfields(context ).execute( ref  AV22Fields, ref  AV37Recordset, ref  AV76SpecialFieldsInfo) ;
            // The split decides the chart shape: exactly one series goes to S111, while zero or
            // several series go to S121.
            new gxpl_splitcategoriesandseries(context ).execute(  AV22Fields, out  AV10Categories, out  AV43Series) ;
            // For example, one category and one series gives S111 with a flat list of sets. One
            // category and three series gives S121 with a categories block plus three datasets.
            if ( AV43Series.Count == 1 )
            {
               /* Execute user subroutine: S111 */
               S111 ();
               // When the subroutine asks for an early exit, cleanup still runs before returning.
               if ( returnInSub )
               {
                  this.cleanup();
                  if (true) return;
               }
            }
            else
            {
               /* Execute user subroutine: S121 */
               S121 ();
               if ( returnInSub )
               {
                  this.cleanup();
                  if (true) return;
               }
            }
         }
         // Reached on both success and failure. On success Errdsc is "", so AV52ErrDsc ends empty.
         AV52ErrDsc = AV37Recordset.gxTpr_Errdsc ;
         this.cleanup();
      }

      /// <summary>
      /// Single-series writer: one "graph" element carrying axis and number-format attributes,
      /// holding one "set" per visible row with its value, color and category labels.
      /// </summary>
      protected void S111( )
      {
         /* 'SINGLESERIES' Routine */
         AV42Serie = ((Sdtgxpl_Field)AV43Series.Item(1)) ;
         // Precision, separators, prefix and suffix come from this series' type and picture alone.
         new gxpl_numberformatproperties(context ).execute(  AV42Serie.gxTpr_Gxtype,  AV42Serie.gxTpr_Picture, out  AV19DecimalPrecision, out  AV54DecimalSeparator, out  AV55ThousandsSeparator, out  AV56UseThousandsSeparator, out  AV60Prefix, out  AV61Suffix) ;
         // These temporaries receive the secondary-axis range, which this writer never writes out.
         GXt_decimal2 = 0 ;
         GXt_decimal3 = 0 ;
         // Returns the primary-axis range and whether all values are zero; the zero flag drives
         // the empty pie-type case below.
         new gxpl_calcminmaxvalues(context ).execute(  AV37Recordset,  AV10Categories,  AV43Series,  AV14ChartType, out  AV9AllValuesEqualZero, out  AV31MinValuePrim, out  AV29MaxValuePrim, out  GXt_decimal2, out  GXt_decimal3) ;
         // A percentage series always gets the suffix "%25", replacing whatever suffix its picture
         // gave.
         AV61Suffix = (AV42Serie.gxTpr_Ispercentage ? "%25" : AV61Suffix) ;
         GXt_char4 = AV81DateFormat ;
         new gxpl_getdateformat(context ).execute( out  GXt_char4) ;
         AV81DateFormat = GXt_char4 ;
         AV50XMLWriter.OpenToString();
         AV50XMLWriter.WriteStartDocument("UTF-8", 0);
         // Pie, Pie3D, Doughnut and Funnel with all values zero produce an empty "graph" element
         // and no sets. Any other chart type, or one of these four with a non-zero value, takes
         // the full branch.
         if ( ( ( StringUtil.StrCmp(AV14ChartType, "Pie") == 0 ) || ( StringUtil.StrCmp(AV14ChartType, "Pie3D") == 0 ) || ( StringUtil.StrCmp(AV14ChartType, "Doughnut") == 0 ) || ( StringUtil.StrCmp(AV14ChartType, "Funnel") == 0 ) ) && AV9AllValuesEqualZero )
         {
            AV50XMLWriter.WriteStartElement("graph");
            AV50XMLWriter.WriteEndElement();
         }
         else
         {
            // The category caption is needed only as the default x-axis name.
            GXt_char4 = AV11CategoryCaption ;
            new gxpl_getcategorycaption(context ).execute(  AV10Categories, out  GXt_char4) ;
            AV11CategoryCaption = GXt_char4 ;
            AV50XMLWriter.WriteStartElement("graph");
            // A title made only of spaces counts as empty, so the category caption is used. A
            // non-blank title is passed through context.GetMessage.
            if ( StringUtil.StrCmp(StringUtil.Trim( AV64XAxisTitle), "") == 0 )
            {
               AV50XMLWriter.WriteAttribute("xAxisName", AV11CategoryCaption);
            }
            else
            {
               AV50XMLWriter.WriteAttribute("xAxisName", context.GetMessage( AV64XAxisTitle, ""));
            }
            // Without a y-axis title, the series caption, passed through GetMessage, names the y
            // axis.
            if ( StringUtil.StrCmp(StringUtil.Trim( AV65YAxisTitle), "") == 0 )
            {
               AV50XMLWriter.WriteAttribute("yAxisName", context.GetMessage( AV42Serie.gxTpr_Caption, ""));
            }
            else
            {
               AV50XMLWriter.WriteAttribute("yAxisName", context.GetMessage( AV65YAxisTitle, ""));
            }
            // A single category field reports its own type. Several categories combined are
            // described with type code "C".
            if ( AV10Categories.Count == 1 )
            {
               AV50XMLWriter.WriteAttribute("xAxisDataType", new gxpl_gxtypedescription(context).executeUdp(  ((Sdtgxpl_Field)AV10Categories.Item(1)).gxTpr_Gxtype));
            }
            else
            {
               AV50XMLWriter.WriteAttribute("xAxisDataType", new gxpl_gxtypedescription(context).executeUdp(  "C"));
            }
            AV50XMLWriter.WriteAttribute("yAxisDataType", new gxpl_gxtypedescription(context).executeUdp(  AV42Serie.gxTpr_Gxtype));
            AV50XMLWriter.WriteAttribute("yAxisPicture", AV42Serie.gxTpr_Picture);
            AV50XMLWriter.WriteAttribute("aggregation", AV42Serie.gxTpr_Aggregation);
            AV50XMLWriter.WriteAttribute("dateFormat", AV81DateFormat);
            AV50XMLWriter.WriteAttribute("baseFont", AV24FontFamily);
            AV50XMLWriter.WriteAttribute("baseFontSize", AV25FontSize);
            AV50XMLWriter.WriteAttribute("baseFontColor", AV23FontColor);
            AV50XMLWriter.WriteAttribute("rotateNames", AV38RotateNames);
            AV50XMLWriter.WriteAttribute("showValues", AV45ShowValues);
            AV50XMLWriter.WriteAttribute("numberPrefix", AV60Prefix);
            AV50XMLWriter.WriteAttribute("numberSuffix", AV61Suffix);
            AV50XMLWriter.WriteAttribute("decimalSeparator", AV54DecimalSeparator);
            AV50XMLWriter.WriteAttribute("thousandSeparator", AV55ThousandsSeparator);
            // formatNumber="0" is written only when the series uses no thousands separator and has
            // zero decimals. For example, precision 0 without a separator adds it, while precision
            // 2 does not.
            if ( ! AV56UseThousandsSeparator && ( AV19DecimalPrecision == 0 ) )
            {
               AV50XMLWriter.WriteAttribute("formatNumber", "0");
            }
            // Str with width 8 and 0 decimals pads on the left, and LTrim removes the padding, so
            // precision 2 becomes "2".
            AV50XMLWriter.WriteAttribute("decimalPrecision", StringUtil.LTrim( StringUtil.Str( (decimal)(AV19DecimalPrecision), 8, 0)));
            // Width 18 with 2 decimals, then left-trimmed: a minimum of 5 becomes "5.00", and
            // -12.5 becomes "-12.50".
            AV50XMLWriter.WriteAttribute("yAxisMinValue", StringUtil.LTrim( StringUtil.Str( AV31MinValuePrim, 18, 2)));
            AV50XMLWriter.WriteAttribute("yAxisMaxValue", StringUtil.LTrim( StringUtil.Str( AV29MaxValuePrim, 18, 2)));
            AV50XMLWriter.WriteAttribute("showNames", "1");
            AV50XMLWriter.WriteAttribute("formatNumberScale", "0");
            // Returns record numbers in display order, passing true only for a "Timeline" chart.
            // The rows themselves stay in place; the loop below visits them through these numbers.
            GXt_objcol_int5 = AV36RecordNumbers ;
            new gxpl_sortrecordset(context ).execute(  AV37Recordset,  AV10Categories,  ((StringUtil.StrCmp(AV14ChartType, "Timeline")==0) ? true : false), out  GXt_objcol_int5) ;
            AV36RecordNumbers = GXt_objcol_int5 ;
            GXt_int6 = AV66MaxCategoryLabelLength ;
            // The label length limit depends on the total row count (filtered rows included), the
            // chart width, the chart type, the rotate flag and the font size parsed with "." as
            // the decimal point.
            new gxpl_getmaxcategorylabellength(context ).execute(  AV37Recordset.gxTpr_Rows.Count,  AV68Width,  AV14ChartType,  AV38RotateNames,  (int)(NumberUtil.Val( AV25FontSize, ".")), out  GXt_int6) ;
            AV66MaxCategoryLabelLength = GXt_int6 ;
            // Counts only the sets actually written, so filtered rows use no color: the first
            // visible row gets index 1, the second gets 2, and so on.
            AV16ColorIndex = 0 ;
            for ( AV84GXV1 = 1 ; AV84GXV1 <= AV36RecordNumbers.Count ; AV84GXV1 = (int)(AV84GXV1+1) )
            {
               // GetNumeric returns a number, which is cast to int to index Rows.
               AV35RecordNumber = (int)(AV36RecordNumbers.GetNumeric(AV84GXV1)) ;
               AV39Row = ((Sdtgxpl_Row)AV37Recordset.gxTpr_Rows.Item(AV35RecordNumber)) ;
               // A filtered row produces no set and leaves the color index unchanged.
               if ( ! new gxpl_isfilteredrow(context).executeUdp(  AV39Row,  AV22Fields,  AV37Recordset.gxTpr_Allfieldnames) )
               {
                  // Special-field values are filled into the row, passed by reference, before its
                  // value and labels are read.
                  new gxpl_fillspecialfields(context ).execute( ref  AV39Row,  AV22Fields,  AV37Recordset.gxTpr_Allfieldnames,  AV76SpecialFieldsInfo) ;
                  // Position of the series' data field among all field names; the same position
                  // picks the value from the row's columns.
                  AV17ColumnIndex = AV37Recordset.gxTpr_Allfieldnames.IndexOf(AV42Serie.gxTpr_Datafield) ;
                  AV75IsNull = ((Sdtgxpl_Value)AV39Row.gxTpr_Columns.Item(AV17ColumnIndex)).gxTpr_Isnull ;
                  // A null value is charted as 0 rather than skipped, so every visible row still
                  // gets a set.
                  if ( AV75IsNull )
                  {
                     AV48Value = 0 ;
                  }
                  else
                  {
                     // The stored text is parsed with "." as the decimal point.
                     AV48Value = NumberUtil.Val( ((Sdtgxpl_Value)AV39Row.gxTpr_Columns.Item(AV17ColumnIndex)).gxTpr_Value, ".") ;
                  }
                  GXt_char4 = AV49ValueStr ;
                  // Turns the number into the text written as the value attribute.
                  new gxpl_realtostring(context ).execute(  AV48Value, out  GXt_char4) ;
                  AV49ValueStr = GXt_char4 ;
                  AV50XMLWriter.WriteStartElement("set");
                  // Returns the label limited by AV66MaxCategoryLabelLength, the full label
                  // written as hoverText, and the original category value written as xValue.
                  new gxpl_getcategoryvalue(context ).execute(  AV10Categories,  AV79TextForNullValues,  AV37Recordset.gxTpr_Allfieldnames,  AV39Row,  AV66MaxCategoryLabelLength, out  AV12CategoryLabel, out  AV67FullCategoryLabel, out  AV69OriginalCategoryValue) ;
                  AV16ColorIndex = (int)(AV16ColorIndex+1) ;
                  GXt_char4 = AV15Color ;
                  // The color depends on the full label, the running color index and the value,
                  // with the series index fixed at 1.
                  new gxpl_getcolor(context ).execute(  AV10Categories,  AV43Series,  1,  AV14ChartType,  AV13ChartFormat.gxTpr_Colors,  AV67FullCategoryLabel,  AV16ColorIndex,  AV48Value, out  GXt_char4) ;
                  AV15Color = GXt_char4 ;
                  AV50XMLWriter.WriteAttribute("name", AV12CategoryLabel);
                  AV50XMLWriter.WriteAttribute("value", AV49ValueStr);
                  AV50XMLWriter.WriteAttribute("color", AV15Color);
                  AV50XMLWriter.WriteAttribute("hoverText", AV67FullCategoryLabel);
                  AV50XMLWriter.WriteAttribute("xValue", AV69OriginalCategoryValue);
                  AV50XMLWriter.WriteEndElement();
               }
            }
            // Closes "graph"; each set was already closed inside the loop.
            AV50XMLWriter.WriteEndElement();
         }
         // ResultingString is read before Close.
         AV53XML = AV50XMLWriter.ResultingString ;
         AV50XMLWriter.Close();
      }

      /// <summary>
      /// Multi-series writer. It first merges the number formats of all series. It then writes a
      /// "categories" block with one "category" per visible row, followed by one "dataset" per
      /// series, each holding one "set" per visible row in the same order.
      /// </summary>
      protected void S121( )
      {
         /* 'MULTIPLESERIES' Routine */
         AV19DecimalPrecision = 0 ;
         // Merge rules: precision is the maximum; the decimal separator, thousands separator,
         // prefix and suffix each come from the first series that gives a non-empty value; the
         // thousands separator is used if any series uses it. For example, series A with precision
         // 0 and prefix "" plus series B with precision 2 and prefix "$" give precision 2 and
         // prefix "$".
         for ( AV85GXV2 = 1 ; AV85GXV2 <= AV43Series.Count ; AV85GXV2 = (int)(AV85GXV2+1) )
         {
            AV42Serie = ((Sdtgxpl_Field)AV43Series.Item(AV85GXV2)) ;
            new gxpl_numberformatproperties(context ).execute(  AV42Serie.gxTpr_Gxtype,  AV42Serie.gxTpr_Picture, out  AV20DecimalPrecisionSerie, out  AV57DecimalSeparatorSerie, out  AV58ThousandsSeparatorSerie, out  AV59UseThousandsSeparatorSerie, out  AV62PrefixSerie, out  AV63SuffixSerie) ;
            // The percentage suffix is applied before the merge, so a percentage series supplies
            // the shared suffix only when no earlier series gave a non-empty one.
            AV63SuffixSerie = (AV42Serie.gxTpr_Ispercentage ? "%25" : AV63SuffixSerie) ;
            GXt_decimal3 = (decimal)(AV19DecimalPrecision) ;
            // gxpl_max works on decimals, so the precisions are converted to decimal and the
            // result back to int.
            new gxpl_max(context ).execute(  (decimal)(AV19DecimalPrecision),  (decimal)(AV20DecimalPrecisionSerie), out  GXt_decimal3) ;
            AV19DecimalPrecision = (int)(GXt_decimal3) ;
            AV54DecimalSeparator = ((StringUtil.StrCmp(AV54DecimalSeparator, "")==0) ? AV57DecimalSeparatorSerie : AV54DecimalSeparator) ;
            AV55ThousandsSeparator = ((StringUtil.StrCmp(AV55ThousandsSeparator, "")==0) ? AV58ThousandsSeparatorSerie : AV55ThousandsSeparator) ;
            AV60Prefix = ((StringUtil.StrCmp(AV60Prefix, "")==0) ? AV62PrefixSerie : AV60Prefix) ;
            AV61Suffix = ((StringUtil.StrCmp(AV61Suffix, "")==0) ? AV63SuffixSerie : AV61Suffix) ;
            AV56UseThousandsSeparator = (bool)(AV56UseThousandsSeparator||AV59UseThousandsSeparatorSerie) ;
         }
         // Unlike S111, the secondary-axis range is kept here, for the dual-axis chart types.
         new gxpl_calcminmaxvalues(context ).execute(  AV37Recordset,  AV10Categories,  AV43Series,  AV14ChartType, out  AV9AllValuesEqualZero, out  AV31MinValuePrim, out  AV29MaxValuePrim, out  AV32MinValueSec, out  AV30MaxValueSec) ;
         GXt_char4 = AV81DateFormat ;
         new gxpl_getdateformat(context ).execute( out  GXt_char4) ;
         AV81DateFormat = GXt_char4 ;
         AV50XMLWriter.OpenToString();
         AV50XMLWriter.WriteStartDocument("UTF-8", 0);
         // There is no all-zero check here; the "graph" element is always filled.
         AV50XMLWriter.WriteStartElement("graph");
         // The category caption is looked up only when no x-axis title is given.
         if ( StringUtil.StrCmp(StringUtil.Trim( AV64XAxisTitle), "") == 0 )
         {
            GXt_char4 = AV11CategoryCaption ;
            new gxpl_getcategorycaption(context ).execute(  AV10Categories, out  GXt_char4) ;
            AV11CategoryCaption = GXt_char4 ;
            AV50XMLWriter.WriteAttribute("xAxisName", AV11CategoryCaption);
         }
         else
         {
            AV50XMLWriter.WriteAttribute("xAxisName", context.GetMessage( AV64XAxisTitle, ""));
         }
         // No y-axis name is written unless a non-blank title is given.
         if ( StringUtil.StrCmp(StringUtil.Trim( AV65YAxisTitle), "") != 0 )
         {
            AV50XMLWriter.WriteAttribute("yAxisName", context.GetMessage( AV65YAxisTitle, ""));
         }
         if ( AV10Categories.Count == 1 )
         {
            AV50XMLWriter.WriteAttribute("xAxisDataType", new gxpl_gxtypedescription(context).executeUdp(  ((Sdtgxpl_Field)AV10Categories.Item(1)).gxTpr_Gxtype));
         }
         else
         {
            AV50XMLWriter.WriteAttribute("xAxisDataType", new gxpl_gxtypedescription(context).executeUdp(  "C"));
         }
         AV50XMLWriter.WriteAttribute("dateFormat", AV81DateFormat);
         AV50XMLWriter.WriteAttribute("baseFont", AV24FontFamily);
         AV50XMLWriter.WriteAttribute("baseFontSize", AV25FontSize);
         AV50XMLWriter.WriteAttribute("baseFontColor", AV23FontColor);
         AV50XMLWriter.WriteAttribute("rotateNames", AV38RotateNames);
         AV50XMLWriter.WriteAttribute("showValues", AV45ShowValues);
         AV50XMLWriter.WriteAttribute("numberPrefix", AV60Prefix);
         AV50XMLWriter.WriteAttribute("numberSuffix", AV61Suffix);
         AV50XMLWriter.WriteAttribute("decimalSeparator", AV54DecimalSeparator);
         AV50XMLWriter.WriteAttribute("thousandSeparator", AV55ThousandsSeparator);
         if ( ! AV56UseThousandsSeparator && ( AV19DecimalPrecision == 0 ) )
         {
            AV50XMLWriter.WriteAttribute("formatNumber", "0");
         }
         AV50XMLWriter.WriteAttribute("decimalPrecision", StringUtil.LTrim( StringUtil.Str( (decimal)(AV19DecimalPrecision), 8, 0)));
         // ColumnLine and Column3DLine get separate primary (PY) and secondary (SY) ranges; every
         // other type gets a single yAxis range.
         if ( ( StringUtil.StrCmp(AV14ChartType, "ColumnLine") == 0 ) || ( StringUtil.StrCmp(AV14ChartType, "Column3DLine") == 0 ) )
         {
            AV50XMLWriter.WriteAttribute("PYAxisMinValue", StringUtil.LTrim( StringUtil.Str( AV31MinValuePrim, 18, 2)));
            AV50XMLWriter.WriteAttribute("PYAxisMaxValue", StringUtil.LTrim( StringUtil.Str( AV29MaxValuePrim, 18, 2)));
            AV50XMLWriter.WriteAttribute("SYAxisMinValue", StringUtil.LTrim( StringUtil.Str( AV32MinValueSec, 18, 2)));
            AV50XMLWriter.WriteAttribute("SYAxisMaxValue", StringUtil.LTrim( StringUtil.Str( AV30MaxValueSec, 18, 2)));
         }
         else
         {
            AV50XMLWriter.WriteAttribute("yAxisMinValue", StringUtil.LTrim( StringUtil.Str( AV31MinValuePrim, 18, 2)));
            AV50XMLWriter.WriteAttribute("yAxisMaxValue", StringUtil.LTrim( StringUtil.Str( AV29MaxValuePrim, 18, 2)));
         }
         AV50XMLWriter.WriteAttribute("formatNumberScale", "0");
         // Same ordering and label-length logic as the single-series writer.
         GXt_objcol_int5 = AV36RecordNumbers ;
         new gxpl_sortrecordset(context ).execute(  AV37Recordset,  AV10Categories,  ((StringUtil.StrCmp(AV14ChartType, "Timeline")==0) ? true : false), out  GXt_objcol_int5) ;
         AV36RecordNumbers = GXt_objcol_int5 ;
         GXt_int6 = AV66MaxCategoryLabelLength ;
         new gxpl_getmaxcategorylabellength(context ).execute(  AV37Recordset.gxTpr_Rows.Count,  AV68Width,  AV14ChartType,  AV38RotateNames,  (int)(NumberUtil.Val( AV25FontSize, ".")), out  GXt_int6) ;
         AV66MaxCategoryLabelLength = GXt_int6 ;
         // The categories loop and each dataset loop walk AV36RecordNumbers and apply the same
         // filter, so the i-th category pairs with the i-th set of every dataset.
         AV50XMLWriter.WriteStartElement("categories");
         for ( AV86GXV3 = 1 ; AV86GXV3 <= AV36RecordNumbers.Count ; AV86GXV3 = (int)(AV86GXV3+1) )
         {
            AV35RecordNumber = (int)(AV36RecordNumbers.GetNumeric(AV86GXV3)) ;
            AV39Row = ((Sdtgxpl_Row)AV37Recordset.gxTpr_Rows.Item(AV35RecordNumber)) ;
            if ( ! new gxpl_isfilteredrow(context).executeUdp(  AV39Row,  AV22Fields,  AV37Recordset.gxTpr_Allfieldnames) )
            {
               // gxpl_fillspecialfields runs only in this pass; the dataset loops below read the
               // rows without calling it again.
               new gxpl_fillspecialfields(context ).execute( ref  AV39Row,  AV22Fields,  AV37Recordset.gxTpr_Allfieldnames,  AV76SpecialFieldsInfo) ;
               AV50XMLWriter.WriteStartElement("category");
               new gxpl_getcategoryvalue(context ).execute(  AV10Categories,  AV79TextForNullValues,  AV37Recordset.gxTpr_Allfieldnames,  AV39Row,  AV66MaxCategoryLabelLength, out  AV12CategoryLabel, out  AV67FullCategoryLabel, out  AV69OriginalCategoryValue) ;
               AV50XMLWriter.WriteAttribute("name", AV12CategoryLabel);
               AV50XMLWriter.WriteAttribute("hoverText", AV67FullCategoryLabel);
               AV50XMLWriter.WriteAttribute("xValue", AV69OriginalCategoryValue);
               AV50XMLWriter.WriteEndElement();
            }
         }
         AV50XMLWriter.WriteEndElement();
         // Starts false so that the first toggle below makes series 1 primary.
         AV28IsPrimaryYAxis = false ;
         AV44SeriesIndex = 0 ;
         for ( AV87GXV4 = 1 ; AV87GXV4 <= AV43Series.Count ; AV87GXV4 = (int)(AV87GXV4+1) )
         {
            AV42Serie = ((Sdtgxpl_Field)AV43Series.Item(AV87GXV4)) ;
            AV44SeriesIndex = (int)(AV44SeriesIndex+1) ;
            // For ColumnLine and Column3DLine the axis alternates: series 1 goes to P, 2 to S, 3
            // to P, 4 to S. Every other chart type puts all series on P.
            AV28IsPrimaryYAxis = ((( StringUtil.StrCmp(AV14ChartType, "ColumnLine") == 0 ) || ( StringUtil.StrCmp(AV14ChartType, "Column3DLine") == 0 )) ? ! AV28IsPrimaryYAxis : true) ;
            AV50XMLWriter.WriteStartElement("dataset");
            GXt_char4 = AV15Color ;
            // The color is chosen per series: an empty label, color index 0 and value 0 are
            // passed, so only the series index varies it.
            new gxpl_getcolor(context ).execute(  AV10Categories,  AV43Series,  AV44SeriesIndex,  AV14ChartType,  AV13ChartFormat.gxTpr_Colors,  "",  0,  0, out  GXt_char4) ;
            AV15Color = GXt_char4 ;
            AV50XMLWriter.WriteAttribute("seriesName", context.GetMessage( AV42Serie.gxTpr_Caption, ""));
            AV50XMLWriter.WriteAttribute("dataType", new gxpl_gxtypedescription(context).executeUdp(  AV42Serie.gxTpr_Gxtype));
            AV50XMLWriter.WriteAttribute("aggregation", AV42Serie.gxTpr_Aggregation);
            AV50XMLWriter.WriteAttribute("picture", AV42Serie.gxTpr_Picture);
            AV50XMLWriter.WriteAttribute("parentYAxis", (AV28IsPrimaryYAxis ? "P" : "S"));
            AV50XMLWriter.WriteAttribute("color", AV15Color);
            // Writes one set per visible row, walking the same sorted numbers and the same filter
            // as the categories block.
            for ( AV88GXV5 = 1 ; AV88GXV5 <= AV36RecordNumbers.Count ; AV88GXV5 = (int)(AV88GXV5+1) )
            {
               AV35RecordNumber = (int)(AV36RecordNumbers.GetNumeric(AV88GXV5)) ;
               AV39Row = ((Sdtgxpl_Row)AV37Recordset.gxTpr_Rows.Item(AV35RecordNumber)) ;
               if ( ! new gxpl_isfilteredrow(context).executeUdp(  AV39Row,  AV22Fields,  AV37Recordset.gxTpr_Allfieldnames) )
               {
                  AV50XMLWriter.WriteStartElement("set");
                  AV17ColumnIndex = AV37Recordset.gxTpr_Allfieldnames.IndexOf(AV42Serie.gxTpr_Datafield) ;
                  AV75IsNull = ((Sdtgxpl_Value)AV39Row.gxTpr_Columns.Item(AV17ColumnIndex)).gxTpr_Isnull ;
                  // Null values again become 0, so each dataset keeps one set per category.
                  if ( AV75IsNull )
                  {
                     AV48Value = 0 ;
                  }
                  else
                  {
                     AV48Value = NumberUtil.Val( ((Sdtgxpl_Value)AV39Row.gxTpr_Columns.Item(AV17ColumnIndex)).gxTpr_Value, ".") ;
                  }
                  GXt_char4 = AV49ValueStr ;
                  new gxpl_realtostring(context ).execute(  AV48Value, out  GXt_char4) ;
                  AV49ValueStr = GXt_char4 ;
                  AV50XMLWriter.WriteAttribute("value", AV49ValueStr);
                  AV50XMLWriter.WriteEndElement();
               }
            }
            AV50XMLWriter.WriteEndElement();
         }
         // Closes "graph" after all datasets.
         AV50XMLWriter.WriteEndElement();
         AV53XML = AV50XMLWriter.ResultingString ;
         AV50XMLWriter.Close();
      }

      /// <summary>
      /// Runs at the end of each normal execution. CloseOpenCursors does nothing. Connections are
      /// closed only when IsMain is set, meaning the instance built its own context with the
      /// parameterless constructor. exitApplication runs in both cases.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Called before executePrivate on every entry path. It rebuilds the working collections,
      /// structured objects and string buffers, and creates a new XML writer rooted at the
      /// context's physical path. Inputs and the two outputs AV53XML and AV52ErrDsc are not touched
      /// here.
      /// </summary>
      public override void initialize( )
      {
         AV80DesigntimeFields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
         AV22Fields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
         AV76SpecialFieldsInfo = new Sdtgxpl_SpecialFieldsInfo(context);
         GXt_Sdtgxpl_SpecialFieldsInfo1 = new Sdtgxpl_SpecialFieldsInfo(context);
         AV77RecordsetCacheInfoDummy = new Sdtgxpl_RecordsetCacheInfo(context);
         AV37Recordset = new Sdtgxpl_Recordset(context);
         AV10Categories = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
         AV43Series = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
         AV42Serie = new Sdtgxpl_Field(context);
         AV54DecimalSeparator = "";
         AV55ThousandsSeparator = "";
         AV60Prefix = "";
         AV61Suffix = "";
         AV81DateFormat = "";
         AV50XMLWriter = new GXXMLWriter(context.GetPhysicalPath());
         AV11CategoryCaption = "";
         AV36RecordNumbers = new GxSimpleCollection();
         AV39Row = new Sdtgxpl_Row(context);
         AV49ValueStr = "";
         AV12CategoryLabel = "";
         AV67FullCategoryLabel = "";
         AV69OriginalCategoryValue = "";
         AV15Color = "";
         AV57DecimalSeparatorSerie = "";
         AV58ThousandsSeparatorSerie = "";
         AV62PrefixSerie = "";
         AV63SuffixSerie = "";
         GXt_objcol_int5 = new GxSimpleCollection();
         GXt_char4 = "";
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int AV68Width ;
      /// <summary>
      /// Decimal places written for numbers; in S121 it holds the maximum over all series.
      /// </summary>
      private int AV19DecimalPrecision ;
      private int AV66MaxCategoryLabelLength ;
      /// <summary>
      /// Number of sets written so far in S111, passed to gxpl_getcolor.
      /// </summary>
      private int AV16ColorIndex ;
      /// <summary>
      /// AV84GXV1 to AV88GXV5 are 1-based loop positions over the record numbers or the series.
      /// </summary>
      private int AV84GXV1 ;
      /// <summary>
      /// Row number taken from AV36RecordNumbers, used to index the recordset rows.
      /// </summary>
      private int AV35RecordNumber ;
      /// <summary>
      /// Position of the current series' data field in Allfieldnames, reused to index the row's
      /// columns.
      /// </summary>
      private int AV17ColumnIndex ;
      private int AV85GXV2 ;
      private int AV20DecimalPrecisionSerie ;
      /// <summary>
      /// The GXt_ fields are temporaries that receive out results before those are copied into the
      /// AV fields.
      /// </summary>
      private int GXt_int6 ;
      private int AV86GXV3 ;
      private int AV44SeriesIndex ;
      private int AV87GXV4 ;
      private int AV88GXV5 ;
      /// <summary>
      /// Primary-axis range from gxpl_calcminmaxvalues.
      /// </summary>
      private decimal AV31MinValuePrim ;
      private decimal AV29MaxValuePrim ;
      private decimal GXt_decimal2 ;
      private decimal AV48Value ;
      private decimal GXt_decimal3 ;
      /// <summary>
      /// Secondary-axis range, written only for ColumnLine and Column3DLine.
      /// </summary>
      private decimal AV32MinValueSec ;
      private decimal AV30MaxValueSec ;
      private String AV78BasePath ;
      private String AV51ObjectType ;
      private String AV79TextForNullValues ;
      private String AV14ChartType ;
      private String AV24FontFamily ;
      private String AV25FontSize ;
      private String AV23FontColor ;
      private String AV38RotateNames ;
      private String AV45ShowValues ;
      private String AV64XAxisTitle ;
      private String AV65YAxisTitle ;
      /// <summary>
      /// Error text returned to the caller; "" means success.
      /// </summary>
      private String AV52ErrDsc ;
      private String AV54DecimalSeparator ;
      private String AV55ThousandsSeparator ;
      private String AV60Prefix ;
      private String AV61Suffix ;
      private String AV81DateFormat ;
      private String AV11CategoryCaption ;
      private String AV49ValueStr ;
      private String AV12CategoryLabel ;
      private String AV67FullCategoryLabel ;
      private String AV69OriginalCategoryValue ;
      private String AV15Color ;
      /// <summary>
      /// The finished XML; it stays "" unless a writer ran.
      /// </summary>
      private String AV53XML ;
      private String AV57DecimalSeparatorSerie ;
      private String AV58ThousandsSeparatorSerie ;
      private String AV62PrefixSerie ;
      private String AV63SuffixSerie ;
      private String GXt_char4 ;
      private bool AV8AllowAxesOrderChange ;
      private bool AV47UseCache ;
      /// <summary>
      /// Checked after each subroutine; when true, executePrivate runs cleanup and returns at once.
      /// </summary>
      private bool returnInSub ;
      private bool AV56UseThousandsSeparator ;
      /// <summary>
      /// Set by gxpl_calcminmaxvalues and read only in S111, for the empty pie-type graph.
      /// </summary>
      private bool AV9AllValuesEqualZero ;
      private bool AV75IsNull ;
      private bool AV59UseThousandsSeparatorSerie ;
      /// <summary>
      /// Axis of the current series in S121, toggled per series for the dual-axis chart types.
      /// </summary>
      private bool AV28IsPrimaryYAxis ;
      /// <summary>
      /// Private fields with the same names as the out parameters; executeUdp stores the error text
      /// in aP21_ErrDsc.
      /// </summary>
      private String aP20_XML ;
      private String aP21_ErrDsc ;
      private GXXMLWriter AV50XMLWriter ;
      /// <summary>
      /// Record numbers from gxpl_sortrecordset, stored as doubles and read with GetNumeric.
      /// </summary>
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV36RecordNumbers ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection GXt_objcol_int5 ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_AppSetting ))]
      private IGxCollection AV74AppSettings ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV40RuntimeFields ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV80DesigntimeFields ;
      /// <summary>
      /// The working field list after runtime substitution and special-field addition; filtering,
      /// labels and special-field filling read it.
      /// </summary>
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV22Fields ;
      /// <summary>
      /// Category fields and series fields from gxpl_splitcategoriesandseries; the series count
      /// picks S111 or S121.
      /// </summary>
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV10Categories ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV43Series ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
      private IGxCollection AV41RuntimeParameters ;
      /// <summary>
      /// The current series: in S111 the only one, in S121 the one being merged or written.
      /// </summary>
      private Sdtgxpl_Field AV42Serie ;
      private Sdtgxpl_ChartFormat AV13ChartFormat ;
      private Sdtgxpl_DataproviderInfo AV18DataproviderInfo ;
      private Sdtgxpl_QueryInfo AV34QueryInfo ;
      private Sdtgxpl_Recordset AV37Recordset ;
      private Sdtgxpl_Row AV39Row ;
      private Sdtgxpl_SpecialFieldsInfo AV76SpecialFieldsInfo ;
      private Sdtgxpl_SpecialFieldsInfo GXt_Sdtgxpl_SpecialFieldsInfo1 ;
      /// <summary>
      /// Passed to gxpl_getrecordset as the object freshly built in initialize.
      /// </summary>
      private Sdtgxpl_RecordsetCacheInfo AV77RecordsetCacheInfoDummy ;
   }

}
