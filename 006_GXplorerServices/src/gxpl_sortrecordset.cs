/*
 * Lists the 1-based numbers of the recordset's rows in the order the chart shows them. The numbers
 * start as 1 to Count in the order read. When ByCategoryValue is set, they are sorted by
 * CompareRows, which compares two rows category by category. CompareRows reads the recordset and
 * categories from the fields that execute sets, so it only works during a run.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The numbers of the rows of the recordset in the order the chart shows them: as read, or, for a
   /// timeline (ByCategoryValue), by the values of the categories.
   /// </summary>
   public class gxpl_sortrecordset : GXProcedure
   {
      public gxpl_sortrecordset( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_sortrecordset( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( Sdtgxpl_Recordset aP0_Recordset,
                           IGxCollection aP1_Categories,
                           bool aP2_ByCategoryValue,
                           out IGxCollection aP3_RecordNumbers )
      {
         this.AVRecordset = aP0_Recordset;
         this.AVCategories = aP1_Categories;
         this.AVByCategoryValue = aP2_ByCategoryValue;
         // Cleared before the run; executePrivate always replaces it with a new collection, empty
         // when the recordset has no rows.
         this.AVRecordNumbers = null;
         initialize();
         executePrivate();
         aP3_RecordNumbers = this.AVRecordNumbers;
      }

      void executePrivate( )
      {
         AVList = new System.Collections.Generic.List<int>();
         AVi = 1;
         while ( AVi <= AVRecordset.gxTpr_Rows.Count )
         {
            AVList.Add(AVi);
            AVi = (int)(AVi+1);
         }
         // Without ordering by category, rows come out as read: 1, 2, 3 and so on.
         if ( AVByCategoryValue )
         {
            // A stable sort: rows with equal categories keep the order they were read in.
            AVList = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(AVList, r => r, System.Collections.Generic.Comparer<int>.Create(CompareRows)));
         }
         AVRecordNumbers = new GxSimpleCollection();
         foreach ( int r in AVList )
         {
            // The numbers are copied into a new collection in the list's final order.
            AVRecordNumbers.Add(r, 0);
         }
         cleanup();
      }

      /// <summary>Compares two rows by the values of the categories, one after the other; nulls first.</summary>
      int CompareRows( int rowA, int rowB )
      {
         for ( int c = 1 ; c <= AVCategories.Count ; c++ )
         {
            Sdtgxpl_Field category = ((Sdtgxpl_Field)AVCategories.Item(c));
            // The column is looked up again for each category on every comparison, matching the
            // data field among all field names.
            int index = AVRecordset.gxTpr_Allfieldnames.IndexOf(category.gxTpr_Datafield);
            Sdtgxpl_Value a = ((Sdtgxpl_Value)((Sdtgxpl_Row)AVRecordset.gxTpr_Rows.Item(rowA)).gxTpr_Columns.Item(index));
            Sdtgxpl_Value b = ((Sdtgxpl_Value)((Sdtgxpl_Row)AVRecordset.gxTpr_Rows.Item(rowB)).gxTpr_Columns.Item(index));
            int result;
            if ( a.gxTpr_Isnull || b.gxTpr_Isnull )
            {
               // A null sorts before a value: a null with b set gives 0 - 1 = -1, and two nulls
               // give 0, so the next category decides.
               result = (a.gxTpr_Isnull ? 0 : 1) - (b.gxTpr_Isnull ? 0 : 1);
            }
            else
            {
               // A new compare procedure shares this context. It is given the category's GX type
               // so the two values are compared as that type, and its result's sign sets the
               // order.
               new gxpl_compare(context ).execute(  a.gxTpr_Value,  b.gxTpr_Value,  category.gxTpr_Gxtype, out  result) ;
            }
            if ( result != 0 )
            {
               return result;
            }
         }
         // Rows equal in every category return 0, and the stable sort then keeps them in the order
         // they were read.
         return 0;
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      Sdtgxpl_Recordset AVRecordset ;
      IGxCollection AVCategories ;
      bool AVByCategoryValue ;
      IGxCollection AVRecordNumbers ;
      System.Collections.Generic.List<int> AVList ;
      int AVi ;
   }

}
