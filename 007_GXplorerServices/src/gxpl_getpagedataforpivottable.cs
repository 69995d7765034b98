/*
 * Builds the pieces a pivot table needs from an in-memory record set. These are an index that
 * groups row numbers by the distinct values of one field, a check that two headers match, the size
 * of a record set cache, column headers appended to the current line set, and a truncating
 * division. Each class follows the same call order: a public entry point copies its arguments into
 * fields, initialize resets working state, executePrivate does the work and ends in cleanup, and
 * any result is copied back out. The index builder calls helper procedures to fill special fields,
 * locate value positions and sort row numbers, and passes them the caller's context. The
 * executeSubmit variants run the work on a pool thread over a separate instance.
 */
using System;
using System.Data;
using System.Web;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Reports;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.Web.Security;
using GeneXus.XML;
using GeneXus.Db;
using GeneXus.Xml;
namespace GXplorer.Services
{
   /// <summary>
   /// Builds an Sdtgxpl_Index for one field of a record set. Rows whose value is null go to a
   /// row-number list, and each distinct non-null value gets one entry holding the row numbers that
   /// carry it.
   /// </summary>
   public class gxpl_getindex : GXProcedure
   {
      private int AV35GXV1 ;
      /// <summary>
      /// 1-based position of the indexed field inside the record set's field names, used to pick
      /// the same column from every row.
      /// </summary>
      private int AV11FieldPosition ;
      private int AV36GXV2 ;
      private int AV20RowNumber ;
      private int AV13i ;
      private int AV24ValuePosition ;
      private int AV32j ;
      private string AV29FirstDataField ;
      private string AV8CustomOrderValue ;
      private string AV31NotNullValue ;
      /// <summary>
      /// When true, only the rows listed in AV28RowNumbers are indexed; otherwise every row of the
      /// record set is.
      /// </summary>
      private bool AV27IsPartialIndex ;
      /// <summary>
      /// Checked after each subroutine call; when set, the run calls cleanup and stops early.
      /// </summary>
      private bool returnInSub ;
      private bool AV23ValueAlreadyExists ;
      private Sdtgxpl_Recordset aP5_RecordSet ;
      private Sdtgxpl_Index aP7_Index ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV28RowNumbers ;
      [ObjectCollection(ItemType=typeof( string ))]
      private IGxCollection AV17NotNullValues ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV12Fields ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_IndexOrder ))]
      private IGxCollection AV30RemainingOrders ;
      /// <summary>
      /// The field description matching AV29FirstDataField, taken from AV12Fields; its type guides
      /// the value lookup and its order settings drive custom ordering.
      /// </summary>
      private Sdtgxpl_Field AV9Field ;
      private Sdtgxpl_Index AV14Index ;
      private Sdtgxpl_Index_IndexEntry AV15IndexEntry ;
      private Sdtgxpl_Recordset AV18RecordSet ;
      private Sdtgxpl_Row AV19Row ;
      private Sdtgxpl_Value AV22Value ;
      private Sdtgxpl_SpecialFieldsInfo AV21SpecialFieldsInfo ;

      /// <summary>
      /// Standalone constructor: creates its own context and loads data stores, so cleanup later
      /// closes that context's connections.
      /// </summary>
      public gxpl_getindex( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Shares the caller's context; IsMain set to false leaves the caller's connections open at
      /// cleanup.
      /// </summary>
      public gxpl_getindex( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Runs synchronously and returns the built index through aP7_Index. The record set comes
      /// back through the ref parameter after the helper calls have filled special fields in its
      /// rows.
      /// </summary>
      public void execute( bool aP0_IsPartialIndex ,
                           String aP1_FirstDataField ,
                           IGxCollection aP2_RemainingOrders ,
                           IGxCollection aP3_RowNumbers ,
                           IGxCollection aP4_Fields ,
                           ref Sdtgxpl_Recordset aP5_RecordSet ,
                           Sdtgxpl_SpecialFieldsInfo aP6_SpecialFieldsInfo ,
                           out Sdtgxpl_Index aP7_Index )
      {
         this.AV27IsPartialIndex = aP0_IsPartialIndex;
         this.AV29FirstDataField = aP1_FirstDataField;
         this.AV30RemainingOrders = aP2_RemainingOrders;
         this.AV28RowNumbers = aP3_RowNumbers;
         this.AV12Fields = aP4_Fields;
         this.AV18RecordSet = aP5_RecordSet;
         this.AV21SpecialFieldsInfo = aP6_SpecialFieldsInfo;
         this.AV14Index = new Sdtgxpl_Index(context) ;
         initialize();
         executePrivate();
         aP5_RecordSet=this.AV18RecordSet;
         aP7_Index=this.AV14Index;
      }

      /// <summary>
      /// Same work as execute, but returns the index as the function result.
      /// </summary>
      public Sdtgxpl_Index executeUdp( bool aP0_IsPartialIndex ,
                                       String aP1_FirstDataField ,
                                       IGxCollection aP2_RemainingOrders ,
                                       IGxCollection aP3_RowNumbers ,
                                       IGxCollection aP4_Fields ,
                                       ref Sdtgxpl_Recordset aP5_RecordSet ,
                                       Sdtgxpl_SpecialFieldsInfo aP6_SpecialFieldsInfo )
      {
         this.AV27IsPartialIndex = aP0_IsPartialIndex;
         this.AV29FirstDataField = aP1_FirstDataField;
         this.AV30RemainingOrders = aP2_RemainingOrders;
         this.AV28RowNumbers = aP3_RowNumbers;
         this.AV12Fields = aP4_Fields;
         this.AV18RecordSet = aP5_RecordSet;
         this.AV21SpecialFieldsInfo = aP6_SpecialFieldsInfo;
         this.AV14Index = new Sdtgxpl_Index(context) ;
         initialize();
         executePrivate();
         aP5_RecordSet=this.AV18RecordSet;
         aP7_Index=this.AV14Index;
         return AV14Index ;
      }

      public void executeSubmit( bool aP0_IsPartialIndex ,
                                 String aP1_FirstDataField ,
                                 IGxCollection aP2_RemainingOrders ,
                                 IGxCollection aP3_RowNumbers ,
                                 IGxCollection aP4_Fields ,
                                 ref Sdtgxpl_Recordset aP5_RecordSet ,
                                 Sdtgxpl_SpecialFieldsInfo aP6_SpecialFieldsInfo ,
                                 out Sdtgxpl_Index aP7_Index )
      {
         // The new instance gets its own context, configured from this one by
         // SetSubmitInitialConfig.
         gxpl_getindex executePrivateSubmitObject = new gxpl_getindex();
         executePrivateSubmitObject.AV27IsPartialIndex = aP0_IsPartialIndex;
         executePrivateSubmitObject.AV29FirstDataField = aP1_FirstDataField;
         executePrivateSubmitObject.AV30RemainingOrders = aP2_RemainingOrders;
         executePrivateSubmitObject.AV28RowNumbers = aP3_RowNumbers;
         executePrivateSubmitObject.AV12Fields = aP4_Fields;
         executePrivateSubmitObject.AV18RecordSet = aP5_RecordSet;
         executePrivateSubmitObject.AV21SpecialFieldsInfo = aP6_SpecialFieldsInfo;
         executePrivateSubmitObject.AV14Index = new Sdtgxpl_Index(context) ;
         executePrivateSubmitObject.context.SetSubmitInitialConfig(context);
         executePrivateSubmitObject.initialize();
         // Runs on a pool thread with a fresh instance. The record set is handed back from that
         // instance, as passed in; the out index comes from this instance, not from the queued run.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateSubmitObject.executePrivateCatch )), executePrivateSubmitObject);
         aP5_RecordSet=executePrivateSubmitObject.AV18RecordSet;
         aP7_Index=this.AV14Index;
      }

      /// <summary>
      /// Pool-thread entry point; stateInfo is the separate instance prepared in executeSubmit.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_getindex)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
             // The failure is logged and not rethrown on the pool thread.
             GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      #pragma warning disable 162
      private void executePrivate( )
      {
         // A fresh index replaces the one created by the entry points, so each run starts with no
         // entries; its key records the indexed field and the remaining orders.
         AV14Index = new Sdtgxpl_Index(context) ;
         AV14Index.gxTpr_Key.gxTpr_Firstdatafield = AV29FirstDataField;
         AV14Index.gxTpr_Key.gxTpr_Remainingorders = AV30RemainingOrders;
         // Finds the field description whose data field equals the requested one, comparing with
         // StrCmp; the loop stops at the first match.
         AV35GXV1 = 1;
         while ( AV35GXV1 <= AV12Fields.Count )
         {
            AV9Field = ((Sdtgxpl_Field)AV12Fields.Item(AV35GXV1));
            if ( StringUtil.StrCmp(AV9Field.gxTpr_Datafield, AV29FirstDataField) == 0 )
            {
               if (true) break;
            }
            AV35GXV1 = (int)(AV35GXV1+1);
         }
         // The position is looked up in the record set's own field name list, and S111 uses it to
         // read the same column of each row.
         AV11FieldPosition = AV18RecordSet.gxTpr_Allfieldnames.IndexOf(AV29FirstDataField);
         // Both parallel lists are emptied together, so positions in them stay aligned from the
         // first row on.
         AV17NotNullValues.Clear();
         AV14Index.gxTpr_Nullvaluerownumbers.Clear();
         AV14Index.gxTpr_Notnullvalues.Clear();
         // In a partial run, the order of AV28RowNumbers sets the order in which rows reach S111,
         // and so the order of row numbers within each entry; each number is read as numeric and
         // cast to int.
         if ( AV27IsPartialIndex )
         {
            AV36GXV2 = 1;
            while ( AV36GXV2 <= AV28RowNumbers.Count )
            {
               AV20RowNumber = (int)(AV28RowNumbers.GetNumeric(AV36GXV2));
               /* Execute user subroutine: 'CONSTRUIRUNIDXFV' */
               S111 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
               AV36GXV2 = (int)(AV36GXV2+1);
            }
         }
         else
         {
            // Full run: rows 1 through Count in record set order, so each entry's row numbers come
            // out ascending before any sort.
            AV20RowNumber = 1;
            while ( AV20RowNumber <= AV18RecordSet.gxTpr_Rows.Count )
            {
               /* Execute user subroutine: 'CONSTRUIRUNIDXFV' */
               S111 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
               AV20RowNumber = (int)(AV20RowNumber+1);
            }
         }
         // Row numbers inside each entry are re-sorted by the remaining orders only when there are
         // any; the helper receives the index, record set, fields and special-field info.
         if ( AV30RemainingOrders.Count > 0 )
         {
            new gxpl_sortallindexentryrownumbers(context ).execute(  AV14Index,  AV30RemainingOrders,  AV18RecordSet,  AV12Fields,  AV21SpecialFieldsInfo) ;
         }
         // For a "Custom" order, the values listed in the field's order are pulled to the front of
         // the index in list order, and the other values stay behind in their previous relative
         // order.
         if ( StringUtil.StrCmp(AV9Field.gxTpr_Order.gxTpr_Type, "Custom") == 0 )
         {
            AV13i = (int)(AV9Field.gxTpr_Order.gxTpr_Values.Count);
            // Walks the custom list from last to first and moves each found value to position 1,
            // so the first listed value ends up first. Example: values [A,B,C,D] with custom list
            // [C,A]: moving A gives [A,B,C,D], then moving C gives [C,A,B,D].
            while ( AV13i >= 1 )
            {
               AV8CustomOrderValue = AV9Field.gxTpr_Order.gxTpr_Values.GetString(AV13i);
               AV24ValuePosition = 0;
               AV32j = 1;
               while ( AV32j <= AV17NotNullValues.Count )
               {
                  // Matching trims both sides and stops at the first equal value; a custom value
                  // absent from the data leaves AV24ValuePosition at 0, and nothing moves.
                  if ( StringUtil.StrCmp(StringUtil.Trim( AV17NotNullValues.GetString(AV32j)), StringUtil.Trim( AV8CustomOrderValue)) == 0 )
                  {
                     AV24ValuePosition = AV32j;
                     if (true) break;
                  }
                  AV32j = (int)(AV32j+1);
               }
               if ( AV24ValuePosition > 0 )
               {
                  AV31NotNullValue = (string)(AV17NotNullValues.GetString(AV24ValuePosition));
                  // The plain value and its index entry are removed and reinserted at position 1
                  // together, which keeps the two lists aligned.
                  AV17NotNullValues.RemoveItem(AV24ValuePosition);
                  AV17NotNullValues.Add(AV31NotNullValue, 1);
                  AV15IndexEntry = ((Sdtgxpl_Index_IndexEntry)AV14Index.gxTpr_Notnullvalues.Item(AV24ValuePosition));
                  AV14Index.gxTpr_Notnullvalues.RemoveItem(AV24ValuePosition);
                  AV14Index.gxTpr_Notnullvalues.Add(AV15IndexEntry, 1);
               }
               AV13i = (int)(AV13i+-1);
            }
         }
         cleanup();
      }

      /// <summary>
      /// Adds one row, AV20RowNumber, to the index: a null value appends the row number to the null
      /// list, and any other value joins the entry for that value or creates one.
      /// </summary>
      protected void S111( )
      {
         /* 'CONSTRUIRUNIDXFV' Routine */
         AV19Row = ((Sdtgxpl_Row)AV18RecordSet.gxTpr_Rows.Item(AV20RowNumber));
         // Special fields are filled into the row before its column is read, and the row is passed
         // by ref so the helper may replace it; the value read at AV11FieldPosition reflects that
         // fill.
         new gxpl_fillspecialfields(context ).execute( ref  AV19Row,  AV12Fields,  AV18RecordSet.gxTpr_Allfieldnames,  AV21SpecialFieldsInfo) ;
         AV22Value = ((Sdtgxpl_Value)AV19Row.gxTpr_Columns.Item(AV11FieldPosition));
         if ( AV22Value.gxTpr_Isnull )
         {
            AV14Index.gxTpr_Nullvaluerownumbers.Add(AV20RowNumber, 0);
         }
         else
         {
            // The search helper receives the plain value list and the field's type, and reports
            // whether the value is already present and its position; that position is used for
            // both lists.
            new gxpl_searchvalueposition(context ).execute(  AV17NotNullValues,  AV22Value.gxTpr_Value,  AV9Field.gxTpr_Gxtype, out  AV24ValuePosition, out  AV23ValueAlreadyExists) ;
            if ( AV23ValueAlreadyExists )
            {
               AV15IndexEntry = ((Sdtgxpl_Index_IndexEntry)AV14Index.gxTpr_Notnullvalues.Item(AV24ValuePosition));
            }
            else
            {
               AV15IndexEntry = new Sdtgxpl_Index_IndexEntry(context);
               AV15IndexEntry.gxTpr_Value = AV22Value.gxTpr_Value;
               // A new entry and its plain value are inserted at the same position, so both lists
               // grow in step.
               AV14Index.gxTpr_Notnullvalues.Add(AV15IndexEntry, AV24ValuePosition);
               AV17NotNullValues.Add(AV22Value.gxTpr_Value, AV24ValuePosition);
            }
            // Position 0 appends, so an entry's row numbers keep the order in which rows were
            // visited.
            AV15IndexEntry.gxTpr_Rownumbers.Add(AV20RowNumber, 0);
         }
      }

      /// <summary>
      /// Connections are closed only when this instance owns its context (IsMain); exitApplication
      /// runs either way.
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
      /// Resets working state before each run; AV17NotNullValues becomes a new empty collection
      /// here, so plain values do not carry over between runs.
      /// </summary>
      public override void initialize( )
      {
         AV9Field = new Sdtgxpl_Field(context);
         AV17NotNullValues = new GxSimpleCollection();
         AV8CustomOrderValue = "";
         AV31NotNullValue = "";
         AV15IndexEntry = new Sdtgxpl_Index_IndexEntry(context);
         AV19Row = new Sdtgxpl_Row(context);
         AV22Value = new Sdtgxpl_Value(context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      #pragma warning restore 162
   }

   /// <summary>
   /// Decides whether two headers match. They must share the same data field name index, and each
   /// axis value of the first header must equal, by gxpl_samevalue, the axis value at the same
   /// position in the second.
   /// </summary>
   public class gxpl_equivalentheaders : GXProcedure
   {
      private int AV11i ;
      private bool AV10EquivalentHeaders ;
      private bool aP2_EquivalentHeaders ;
      private Sdtgxpl_Header AV9LessAxesHeader ;
      private Sdtgxpl_Header AV8MoreAxesHeader ;

      public gxpl_equivalentheaders( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_equivalentheaders( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Returns the verdict through aP2_EquivalentHeaders, which starts as false.
      /// </summary>
      public void execute( Sdtgxpl_Header aP0_LessAxesHeader ,
                           Sdtgxpl_Header aP1_MoreAxesHeader ,
                           out bool aP2_EquivalentHeaders )
      {
         this.AV9LessAxesHeader = aP0_LessAxesHeader;
         this.AV8MoreAxesHeader = aP1_MoreAxesHeader;
         this.AV10EquivalentHeaders = false ;
         initialize();
         executePrivate();
         aP2_EquivalentHeaders=this.AV10EquivalentHeaders;
      }

      public bool executeUdp( Sdtgxpl_Header aP0_LessAxesHeader ,
                              Sdtgxpl_Header aP1_MoreAxesHeader )
      {
         this.AV9LessAxesHeader = aP0_LessAxesHeader;
         this.AV8MoreAxesHeader = aP1_MoreAxesHeader;
         this.AV10EquivalentHeaders = false ;
         initialize();
         executePrivate();
         aP2_EquivalentHeaders=this.AV10EquivalentHeaders;
         return AV10EquivalentHeaders ;
      }

      /// <summary>
      /// The out value is read from this instance right after queuing, not from the queued run.
      /// </summary>
      public void executeSubmit( Sdtgxpl_Header aP0_LessAxesHeader ,
                                 Sdtgxpl_Header aP1_MoreAxesHeader ,
                                 out bool aP2_EquivalentHeaders )
      {
         gxpl_equivalentheaders executePrivateSubmitObject = new gxpl_equivalentheaders();
         executePrivateSubmitObject.AV9LessAxesHeader = aP0_LessAxesHeader;
         executePrivateSubmitObject.AV8MoreAxesHeader = aP1_MoreAxesHeader;
         executePrivateSubmitObject.AV10EquivalentHeaders = false ;
         executePrivateSubmitObject.context.SetSubmitInitialConfig(context);
         executePrivateSubmitObject.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateSubmitObject.executePrivateCatch )), executePrivateSubmitObject);
         aP2_EquivalentHeaders=this.AV10EquivalentHeaders;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_equivalentheaders)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
             GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      #pragma warning disable 162
      private void executePrivate( )
      {
         // Different data field indexes give false at once, without looking at the axes.
         if ( AV9LessAxesHeader.gxTpr_Datafieldnameindex == AV8MoreAxesHeader.gxTpr_Datafieldnameindex )
         {
            AV10EquivalentHeaders = true;
            AV11i = 1;
            // Only as many axes as the first header has are compared, so extra trailing axes of
            // the second header do not change the result; with no axes at all, matching indexes
            // alone give true. Example: axes [X] against [X, Y] are equivalent when both X values
            // match.
            while ( AV11i <= AV9LessAxesHeader.gxTpr_Axes.Count )
            {
               if ( ! new gxpl_samevalue(context).executeUdp( ((Sdtgxpl_Header_Axis)AV9LessAxesHeader.gxTpr_Axes.Item(AV11i)).gxTpr_Value,  ((Sdtgxpl_Header_Axis)AV8MoreAxesHeader.gxTpr_Axes.Item(AV11i)).gxTpr_Value) )
               {
                  // The first differing axis decides the result and ends the loop.
                  AV10EquivalentHeaders = false;
                  if (true) break;
               }
               AV11i = (int)(AV11i+1);
            }
         }
         else
         {
            AV10EquivalentHeaders = false;
         }
         cleanup();
      }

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

      public override void initialize( )
      {
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      #pragma warning restore 162
   }

   /// <summary>
   /// Reports how many keys are held in the record set cache reached through
   /// Sdtgxpl_StaticRecordsetCache.
   /// </summary>
   public class gxpl_staticrecordsetcachesize : GXProcedure
   {
      private int AV8Size ;
      private int aP0_Size ;
      private Sdtgxpl_StaticRecordsetCache AV9StaticRecordsetCache ;

      public gxpl_staticrecordsetcachesize( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_staticrecordsetcachesize( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Returns the key count through aP0_Size, which starts at 0.
      /// </summary>
      public void execute( out int aP0_Size )
      {
         this.AV8Size = 0 ;
         initialize();
         executePrivate();
         aP0_Size=this.AV8Size;
      }

      public int executeUdp( )
      {
         this.AV8Size = 0 ;
         initialize();
         executePrivate();
         aP0_Size=this.AV8Size;
         return AV8Size ;
      }

      /// <summary>
      /// The out value comes from this instance right after queuing, so it does not carry the count
      /// found by the queued run.
      /// </summary>
      public void executeSubmit( out int aP0_Size )
      {
         gxpl_staticrecordsetcachesize executePrivateSubmitObject = new gxpl_staticrecordsetcachesize();
         executePrivateSubmitObject.AV8Size = 0 ;
         executePrivateSubmitObject.context.SetSubmitInitialConfig(context);
         executePrivateSubmitObject.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateSubmitObject.executePrivateCatch )), executePrivateSubmitObject);
         aP0_Size=this.AV8Size;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_staticrecordsetcachesize)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
             GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      #pragma warning disable 162
      private void executePrivate( )
      {
         // The count is read through Instance of the object built in initialize and then its
         // Recordsetcache keys; no entries are added or removed.
         AV8Size = AV9StaticRecordsetCache.gxTpr_Instance.gxTpr_Recordsetcache.gxTpr_Keys.Count;
         cleanup();
      }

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

      public override void initialize( )
      {
         AV9StaticRecordsetCache = new Sdtgxpl_StaticRecordsetCache(context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      #pragma warning restore 162
   }

   /// <summary>
   /// Gets the column headers for a line of data indexes from gxpl_getlinesetheadersfordataindexes
   /// and appends them to the record set's current line set, which is the only output.
   /// </summary>
   public class gxpl_addlinesetcolumnheaderfordataindexes : GXProcedure
   {
      private int AV19RowNumber ;
      private int AV12ColumnIndexesTope ;
      private int AV23GXV1 ;
      private bool AV16IsSubtotal ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV11ColumnIndexes ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV13ColumnIndexesWithSubtotals ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Header ))]
      private IGxCollection AV10ColumnHeaders ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Header ))]
      private IGxCollection GXt_objcol_Sdtgxpl_Header1 ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_ExpandCollapseInfo ))]
      private IGxCollection AV8ExpandCollapseInfoCol ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV20Fields ;
      private Sdtgxpl_Header AV9ColumnHeader ;
      private Sdtgxpl_DataFieldsInfo AV14DataFieldsInfo ;
      private Sdtgxpl_Recordset AV18Recordset ;

      public gxpl_addlinesetcolumnheaderfordataindexes( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_addlinesetcolumnheaderfordataindexes( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// All arguments go unchanged to the header helper; the procedure returns nothing and works
      /// by changing aP0_Recordset.
      /// </summary>
      public void execute( Sdtgxpl_Recordset aP0_Recordset ,
                           int aP1_RowNumber ,
                           IGxCollection aP2_Fields ,
                           bool aP3_IsSubtotal ,
                           IGxCollection aP4_ColumnIndexes ,
                           int aP5_ColumnIndexesTope ,
                           IGxCollection aP6_ColumnIndexesWithSubtotals ,
                           Sdtgxpl_DataFieldsInfo aP7_DataFieldsInfo ,
                           IGxCollection aP8_ExpandCollapseInfoCol )
      {
         this.AV18Recordset = aP0_Recordset;
         this.AV19RowNumber = aP1_RowNumber;
         this.AV20Fields = aP2_Fields;
         this.AV16IsSubtotal = aP3_IsSubtotal;
         this.AV11ColumnIndexes = aP4_ColumnIndexes;
         this.AV12ColumnIndexesTope = aP5_ColumnIndexesTope;
         this.AV13ColumnIndexesWithSubtotals = aP6_ColumnIndexesWithSubtotals;
         this.AV14DataFieldsInfo = aP7_DataFieldsInfo;
         this.AV8ExpandCollapseInfoCol = aP8_ExpandCollapseInfoCol;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// The record set is changed on the pool thread, so this method may return before the headers
      /// are added.
      /// </summary>
      public void executeSubmit( Sdtgxpl_Recordset aP0_Recordset ,
                                 int aP1_RowNumber ,
                                 IGxCollection aP2_Fields ,
                                 bool aP3_IsSubtotal ,
                                 IGxCollection aP4_ColumnIndexes ,
                                 int aP5_ColumnIndexesTope ,
                                 IGxCollection aP6_ColumnIndexesWithSubtotals ,
                                 Sdtgxpl_DataFieldsInfo aP7_DataFieldsInfo ,
                                 IGxCollection aP8_ExpandCollapseInfoCol )
      {
         gxpl_addlinesetcolumnheaderfordataindexes executePrivateSubmitObject = new gxpl_addlinesetcolumnheaderfordataindexes();
         executePrivateSubmitObject.AV18Recordset = aP0_Recordset;
         executePrivateSubmitObject.AV19RowNumber = aP1_RowNumber;
         executePrivateSubmitObject.AV20Fields = aP2_Fields;
         executePrivateSubmitObject.AV16IsSubtotal = aP3_IsSubtotal;
         executePrivateSubmitObject.AV11ColumnIndexes = aP4_ColumnIndexes;
         executePrivateSubmitObject.AV12ColumnIndexesTope = aP5_ColumnIndexesTope;
         executePrivateSubmitObject.AV13ColumnIndexesWithSubtotals = aP6_ColumnIndexesWithSubtotals;
         executePrivateSubmitObject.AV14DataFieldsInfo = aP7_DataFieldsInfo;
         executePrivateSubmitObject.AV8ExpandCollapseInfoCol = aP8_ExpandCollapseInfoCol;
         executePrivateSubmitObject.context.SetSubmitInitialConfig(context);
         executePrivateSubmitObject.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateSubmitObject.executePrivateCatch )), executePrivateSubmitObject);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_addlinesetcolumnheaderfordataindexes)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
             GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      #pragma warning disable 162
      private void executePrivate( )
      {
         // The helper returns its headers through an out parameter, so they land in a temporary
         // collection that is then copied to AV10ColumnHeaders.
         GXt_objcol_Sdtgxpl_Header1 = AV10ColumnHeaders;
         new gxpl_getlinesetheadersfordataindexes(context ).execute(  AV18Recordset,  AV19RowNumber,  AV20Fields,  AV16IsSubtotal,  AV11ColumnIndexes, AV12ColumnIndexesTope,  AV13ColumnIndexesWithSubtotals,  AV14DataFieldsInfo,  AV8ExpandCollapseInfoCol, out  GXt_objcol_Sdtgxpl_Header1) ;
         AV10ColumnHeaders = GXt_objcol_Sdtgxpl_Header1;
         AV23GXV1 = 1;
         // Headers are appended in the order the helper returned them; column headers already in
         // the current line set stay, and nothing is deduplicated.
         while ( AV23GXV1 <= AV10ColumnHeaders.Count )
         {
            AV9ColumnHeader = ((Sdtgxpl_Header)AV10ColumnHeaders.Item(AV23GXV1));
            AV18Recordset.gxTpr_Currentlineset.gxTpr_Columnheaders.Add(AV9ColumnHeader, 0);
            AV23GXV1 = (int)(AV23GXV1+1);
         }
         cleanup();
      }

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

      public override void initialize( )
      {
         AV10ColumnHeaders = new GxObjectCollection( context, "gxpl_Header", "GXplorerServices", "Sdtgxpl_Header", "GXplorer.Services");
         GXt_objcol_Sdtgxpl_Header1 = new GxObjectCollection( context, "gxpl_Header", "GXplorerServices", "Sdtgxpl_Header", "GXplorer.Services");
         AV9ColumnHeader = new Sdtgxpl_Header(context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      #pragma warning restore 162
   }

   /// <summary>
   /// Divides two decimals and keeps only the integer part of the quotient.
   /// </summary>
   public class gxpl_intdiv : GXProcedure
   {
      private int AV10Resultado ;
      private decimal AV8Numerador ;
      private decimal AV9Denominador ;
      private int aP2_Resultado ;

      public gxpl_intdiv( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_intdiv( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( decimal aP0_Numerador ,
                           decimal aP1_Denominador ,
                           out int aP2_Resultado )
      {
         this.AV8Numerador = aP0_Numerador;
         this.AV9Denominador = aP1_Denominador;
         this.AV10Resultado = 0 ;
         initialize();
         executePrivate();
         aP2_Resultado=this.AV10Resultado;
      }

      public int executeUdp( decimal aP0_Numerador ,
                             decimal aP1_Denominador )
      {
         this.AV8Numerador = aP0_Numerador;
         this.AV9Denominador = aP1_Denominador;
         this.AV10Resultado = 0 ;
         initialize();
         executePrivate();
         aP2_Resultado=this.AV10Resultado;
         return AV10Resultado ;
      }

      /// <summary>
      /// The out value is read from this instance right after queuing, so it does not carry the
      /// quotient computed by the queued run.
      /// </summary>
      public void executeSubmit( decimal aP0_Numerador ,
                                 decimal aP1_Denominador ,
                                 out int aP2_Resultado )
      {
         gxpl_intdiv executePrivateSubmitObject = new gxpl_intdiv();
         executePrivateSubmitObject.AV8Numerador = aP0_Numerador;
         executePrivateSubmitObject.AV9Denominador = aP1_Denominador;
         executePrivateSubmitObject.AV10Resultado = 0 ;
         executePrivateSubmitObject.context.SetSubmitInitialConfig(context);
         executePrivateSubmitObject.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateSubmitObject.executePrivateCatch )), executePrivateSubmitObject);
         aP2_Resultado=this.AV10Resultado;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_intdiv)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
             GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      #pragma warning disable 162
      private void executePrivate( )
      {
         // Casting the decimal quotient to int drops the fraction toward zero: 7 / 2 = 3.5 gives
         // 3, and -7 / 2 = -3.5 gives -3. A zero denominator raises DivideByZeroException, and a
         // quotient outside the int range raises OverflowException.
         AV10Resultado = (int)(AV8Numerador/ (decimal)(AV9Denominador));
         cleanup();
      }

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

      public override void initialize( )
      {
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      #pragma warning restore 162
   }

}
