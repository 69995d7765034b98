/*
 * Builds the line headers for one row of a pivot table recordset. executePrivate first decides
 * whether the row gets any headers. A row number of zero or below with a nonzero AxisIndexesTope
 * gives none, and a subtotal row with a nonzero AxisIndexesTope needs its axis index listed among
 * the axes that carry subtotals. The code then calls gxpl_getlinesetheader once with field index 0
 * when data labels are shown in rows, and otherwise once per data field info item with that item's
 * field name index. Each header is added to the result in that order. The result collection is
 * created for each call and cleared before filling.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GXplorer.Services
{
   public class gxpl_getlinesetheadersfordataindexes : GXProcedure
   {
      public gxpl_getlinesetheadersfordataindexes( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Shares the caller's context, so cleanup keeps the caller's connections open.
      /// </summary>
      public gxpl_getlinesetheadersfordataindexes( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( Sdtgxpl_Recordset aP0_Recordset ,
                           int aP1_RowNumber ,
                           IGxCollection aP2_Fields ,
                           bool aP3_IsSubtotal ,
                           IGxCollection aP4_AxisIndexes ,
                           int aP5_AxisIndexesTope ,
                           IGxCollection aP6_AxisIndexesWithSubtotals ,
                           Sdtgxpl_DataFieldsInfo aP7_DataFieldsInfo ,
                           IGxCollection aP8_ExpandCollapseInfoCol ,
                           out IGxCollection aP9_Headers )
      {
         this.AV30Recordset = aP0_Recordset;
         this.AV31RowNumber = aP1_RowNumber;
         this.AV32Fields = aP2_Fields;
         this.AV33IsSubtotal = aP3_IsSubtotal;
         this.AV34AxisIndexes = aP4_AxisIndexes;
         this.AV35AxisIndexesTope = aP5_AxisIndexesTope;
         this.AV36AxisIndexesWithSubtotals = aP6_AxisIndexesWithSubtotals;
         this.AV37DataFieldsInfo = aP7_DataFieldsInfo;
         this.AV38ExpandCollapseInfoCol = aP8_ExpandCollapseInfoCol;
         // The output collection is typed for gxpl_Header items of this namespace and assembly.
         this.AV39Headers = new GxObjectCollection( context, "gxpl_Header", "GXplorerServices", "Sdtgxpl_Header", "GXplorer.Services") ;
         initialize();
         executePrivate();
         aP9_Headers=this.AV39Headers;
      }

      /// <summary>
      /// Does the same work as execute, but returns the headers collection instead of using an out
      /// parameter.
      /// </summary>
      public IGxCollection executeUdp( Sdtgxpl_Recordset aP0_Recordset ,
                                       int aP1_RowNumber ,
                                       IGxCollection aP2_Fields ,
                                       bool aP3_IsSubtotal ,
                                       IGxCollection aP4_AxisIndexes ,
                                       int aP5_AxisIndexesTope ,
                                       IGxCollection aP6_AxisIndexesWithSubtotals ,
                                       Sdtgxpl_DataFieldsInfo aP7_DataFieldsInfo ,
                                       IGxCollection aP8_ExpandCollapseInfoCol )
      {
         this.AV30Recordset = aP0_Recordset;
         this.AV31RowNumber = aP1_RowNumber;
         this.AV32Fields = aP2_Fields;
         this.AV33IsSubtotal = aP3_IsSubtotal;
         this.AV34AxisIndexes = aP4_AxisIndexes;
         this.AV35AxisIndexesTope = aP5_AxisIndexesTope;
         this.AV36AxisIndexesWithSubtotals = aP6_AxisIndexesWithSubtotals;
         this.AV37DataFieldsInfo = aP7_DataFieldsInfo;
         this.AV38ExpandCollapseInfoCol = aP8_ExpandCollapseInfoCol;
         this.AV39Headers = new GxObjectCollection( context, "gxpl_Header", "GXplorerServices", "Sdtgxpl_Header", "GXplorer.Services") ;
         initialize();
         executePrivate();
         aP9_Headers=this.AV39Headers;
         return AV39Headers ;
      }

      /// <summary>
      /// Runs on a pool thread for a new instance seeded with the same inputs and its own empty
      /// headers collection.
      /// </summary>
      public void executeSubmit( Sdtgxpl_Recordset aP0_Recordset ,
                                 int aP1_RowNumber ,
                                 IGxCollection aP2_Fields ,
                                 bool aP3_IsSubtotal ,
                                 IGxCollection aP4_AxisIndexes ,
                                 int aP5_AxisIndexesTope ,
                                 IGxCollection aP6_AxisIndexesWithSubtotals ,
                                 Sdtgxpl_DataFieldsInfo aP7_DataFieldsInfo ,
                                 IGxCollection aP8_ExpandCollapseInfoCol ,
                                 out IGxCollection aP9_Headers )
      {
         gxpl_getlinesetheadersfordataindexes objgxpl_getlinesetheadersfordataindexes;
         objgxpl_getlinesetheadersfordataindexes = new gxpl_getlinesetheadersfordataindexes();
         objgxpl_getlinesetheadersfordataindexes.AV30Recordset = aP0_Recordset;
         objgxpl_getlinesetheadersfordataindexes.AV31RowNumber = aP1_RowNumber;
         objgxpl_getlinesetheadersfordataindexes.AV32Fields = aP2_Fields;
         objgxpl_getlinesetheadersfordataindexes.AV33IsSubtotal = aP3_IsSubtotal;
         objgxpl_getlinesetheadersfordataindexes.AV34AxisIndexes = aP4_AxisIndexes;
         objgxpl_getlinesetheadersfordataindexes.AV35AxisIndexesTope = aP5_AxisIndexesTope;
         objgxpl_getlinesetheadersfordataindexes.AV36AxisIndexesWithSubtotals = aP6_AxisIndexesWithSubtotals;
         objgxpl_getlinesetheadersfordataindexes.AV37DataFieldsInfo = aP7_DataFieldsInfo;
         objgxpl_getlinesetheadersfordataindexes.AV38ExpandCollapseInfoCol = aP8_ExpandCollapseInfoCol;
         objgxpl_getlinesetheadersfordataindexes.AV39Headers = new GxObjectCollection( context, "gxpl_Header", "GXplorerServices", "Sdtgxpl_Header", "GXplorer.Services") ;
         objgxpl_getlinesetheadersfordataindexes.context.SetSubmitInitialConfig(context);
         objgxpl_getlinesetheadersfordataindexes.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_getlinesetheadersfordataindexes);
         aP9_Headers=this.AV39Headers;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_getlinesetheadersfordataindexes)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
            // The error is written to the event log and not rethrown on the pool thread.
         }
      }

      void executePrivate( )
      {
         // Clearing first means the cases that add nothing return an empty list.
         AV39Headers.Clear();
         // Rows at position zero or below get no headers unless AxisIndexesTope is 0. For example,
         // RowNumber 0 with Tope 2 returns an empty list, while RowNumber 0 with Tope 0 goes on.
         if ( ! ( ( AV31RowNumber <= 0 ) && ( AV35AxisIndexesTope != 0 ) ) )
         {
            // A row that is not a subtotal always continues, and so does a subtotal row when Tope
            // is 0.
            if ( AV33IsSubtotal )
            {
               if ( AV35AxisIndexesTope == 0 )
               {
                  AV40Continue = true;
               }
               else
               {
                  // The axis index at position Tope is the one checked. For example, AxisIndexes
                  // [5, 7] with Tope 2 gives 7. With AxisIndexesWithSubtotals [3, 7], IndexOf
                  // returns 2, which is above 0, so the row continues. With [3], IndexOf returns 0
                  // and the list stays empty.
                  AV18AxisIndexToCheck = (int)(AV34AxisIndexes.GetNumeric(AV35AxisIndexesTope));
                  AV40Continue = AV36AxisIndexesWithSubtotals.IndexOf((object)(AV18AxisIndexToCheck)) > 0;
               }
            }
            else
            {
               AV40Continue = true;
            }
            if ( AV40Continue )
            {
               // The ShowDataLabelsIn setting decides how many headers are built: "Rows" gives a
               // single header built with field index 0.
               if ( StringUtil.StrCmp(AV37DataFieldsInfo.gxTpr_Showdatalabelsin, "Rows") == 0 )
               {
                  new gxpl_getlinesetheader(context ).execute(  AV30Recordset,  AV31RowNumber,  AV32Fields,  AV33IsSubtotal,  AV34AxisIndexes,  AV35AxisIndexesTope,  0,  AV38ExpandCollapseInfoCol, out  AV41Header) ;
                  AV39Headers.Add(AV41Header, 0);
               }
               else
               {
                  // Otherwise each data field info item adds one header, built with its own field
                  // name index, in collection order. An empty Info collection leaves the list
                  // empty.
                  AV48GXV2 = 1;
                  while ( AV48GXV2 <= AV37DataFieldsInfo.gxTpr_Info.Count )
                  {
                     AV42Header_InfoItem = ((Sdtgxpl_DataFieldsInfo_InfoItem)AV37DataFieldsInfo.gxTpr_Info.Item(AV48GXV2));
                     // All other arguments are the same for every item, so the headers differ only
                     // in the field name index passed.
                     new gxpl_getlinesetheader(context ).execute(  AV30Recordset,  AV31RowNumber,  AV32Fields,  AV33IsSubtotal,  AV34AxisIndexes,  AV35AxisIndexesTope,  AV42Header_InfoItem.gxTpr_Fieldnameindex,  AV38ExpandCollapseInfoCol, out  AV41Header) ;
                     AV39Headers.Add(AV41Header, 0);
                     AV48GXV2 = (int)(AV48GXV2+1);
                  }
               }
            }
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
         // The working header and info item start as empty objects bound to the context. The loop
         // and the header calls then assign them.
         AV41Header = new Sdtgxpl_Header(context);
         AV42Header_InfoItem = new Sdtgxpl_DataFieldsInfo_InfoItem(context);
         GXt_Sdtgxpl_Header1 = new Sdtgxpl_Header(context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int AV35AxisIndexesTope ;
      private int AV18AxisIndexToCheck ;
      private int AV31RowNumber ;
      private int AV48GXV2 ;
      private bool AV33IsSubtotal ;
      private bool AV40Continue ;
      private IGxCollection aP9_Headers ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV32Fields ;
      /// <summary>
      /// Axis indexes are stored as doubles; they are read with GetNumeric and cast to int before
      /// the lookup.
      /// </summary>
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV34AxisIndexes ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV36AxisIndexesWithSubtotals ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_ExpandCollapseInfo ))]
      private IGxCollection AV38ExpandCollapseInfoCol ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Header ))]
      private IGxCollection AV39Headers ;
      private Sdtgxpl_Recordset AV30Recordset ;
      private Sdtgxpl_DataFieldsInfo AV37DataFieldsInfo ;
      private Sdtgxpl_DataFieldsInfo_InfoItem AV42Header_InfoItem ;
      private Sdtgxpl_Header AV41Header ;
      private Sdtgxpl_Header GXt_Sdtgxpl_Header1 ;
   }

}
