/*
 * Decides whether a row is hidden by the field filters. It walks the fields in order and looks
 * only at those whose filter type is neither empty nor "ShowAllValues". For each of these it finds
 * the row's cell by the field's data field. It stops at the first field whose filter values do not
 * contain that cell's trimmed text. executeUdp runs the same check and returns the flag.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// True when the row is left out by the filter of one of the fields: the field shows only some of its
   /// values (its filter's values) and the row's value is not one of them.
   /// </summary>
   public class gxpl_isfilteredrow : GXProcedure
   {
      public gxpl_isfilteredrow( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_isfilteredrow( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( Sdtgxpl_Row aP0_Row,
                           IGxCollection aP1_Fields,
                           IGxCollection aP2_AllFieldNames,
                           out bool aP3_IsFiltered )
      {
         this.AVRow = aP0_Row;
         this.AVFields = aP1_Fields;
         this.AVAllFieldNames = aP2_AllFieldNames;
         this.AVIsFiltered = false;
         initialize();
         executePrivate();
         aP3_IsFiltered = this.AVIsFiltered;
      }

      public bool executeUdp( Sdtgxpl_Row aP0_Row,
                           IGxCollection aP1_Fields,
                           IGxCollection aP2_AllFieldNames )
      {
         execute(aP0_Row, aP1_Fields, aP2_AllFieldNames, out AVIsFiltered);
         return AVIsFiltered;
      }

      void executePrivate( )
      {
         // No fields, or no field that filters, leave the row shown.
         AVIsFiltered = false;
         AVGXV1 = 1;
         while ( AVGXV1 <= AVFields.Count )
         {
            AVField = ((Sdtgxpl_Field)AVFields.Item(AVGXV1));
            // An empty type and "ShowAllValues" both mean the field shows every value, so it
            // cannot hide the row.
            if ( ( StringUtil.StrCmp(AVField.gxTpr_Filter.gxTpr_Type, "") != 0 ) && ( StringUtil.StrCmp(AVField.gxTpr_Filter.gxTpr_Type, "ShowAllValues") != 0 ) )
            {
               AVColumnIndex = AVAllFieldNames.IndexOf(AVField.gxTpr_Datafield);
               // IndexOf returns 0 when the name is absent, so a filtered field that is not in the
               // recordset is skipped rather than read.
               if ( AVColumnIndex > 0 )
               {
                  AVValue = ((Sdtgxpl_Value)AVRow.gxTpr_Columns.Item(AVColumnIndex));
                  // A null cell is matched as "", so it passes only when "" is one of the filter's
                  // values. Example: filter values 2019 and 2020 with a cell of " 2021 " trim to
                  // "2021", which is not found, so the row is filtered.
                  if ( AVField.gxTpr_Filter.gxTpr_Values.IndexOf((AVValue.gxTpr_Isnull ? "" : StringUtil.Trim( AVValue.gxTpr_Value))) == 0 )
                  {
                     AVIsFiltered = true;
                     // One failing field is enough, so the remaining fields are not checked.
                     break;
                  }
               }
            }
            AVGXV1 = (int)(AVGXV1+1);
         }
         cleanup();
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
         AVField = new Sdtgxpl_Field(context);
         AVValue = new Sdtgxpl_Value(context);
         context.Gx_err = 0;
      }

      Sdtgxpl_Row AVRow ;
      IGxCollection AVFields ;
      IGxCollection AVAllFieldNames ;
      bool AVIsFiltered ;
      Sdtgxpl_Field AVField ;
      int AVGXV1 ;
      int AVColumnIndex ;
      Sdtgxpl_Value AVValue ;
   }

}
