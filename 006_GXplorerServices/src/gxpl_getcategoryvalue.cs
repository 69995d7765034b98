/*
 * Builds three texts from one row's category cells, taken in category order. Each category's
 * column is found by its data field in the list of all field names. The cell text is trimmed, or
 * TextForNullValues when the cell is null. These texts are joined into the full label, and the
 * short label is cut from that. The original value keeps only the first category's raw cell.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The category of a row: the values of its category fields separated by " - " (a null value shows
   /// as TextForNullValues), cut to MaxLength characters with "..." for the label, whole for the hover
   /// text, and as read (the first category's value) for the X axis.
   /// </summary>
   public class gxpl_getcategoryvalue : GXProcedure
   {
      public gxpl_getcategoryvalue( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_getcategoryvalue( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( IGxCollection aP0_Categories,
                           string aP1_TextForNullValues,
                           IGxCollection aP2_AllFieldNames,
                           Sdtgxpl_Row aP3_Row,
                           int aP4_MaxLength,
                           out string aP5_Label,
                           out string aP6_FullLabel,
                           out string aP7_OriginalValue )
      {
         this.AVCategories = aP0_Categories;
         this.AVTextForNullValues = aP1_TextForNullValues;
         this.AVAllFieldNames = aP2_AllFieldNames;
         this.AVRow = aP3_Row;
         this.AVMaxLength = aP4_MaxLength;
         // The outputs are cleared here, which matters because the full label is built by
         // appending.
         this.AVLabel = "";
         this.AVFullLabel = "";
         this.AVOriginalValue = "";
         initialize();
         executePrivate();
         aP5_Label = this.AVLabel;
         aP6_FullLabel = this.AVFullLabel;
         aP7_OriginalValue = this.AVOriginalValue;
      }

      void executePrivate( )
      {
         AVGXV1 = 1;
         while ( AVGXV1 <= AVCategories.Count )
         {
            AVField = ((Sdtgxpl_Field)AVCategories.Item(AVGXV1));
            // Columns are 1-based and line up with AllFieldNames, so the field's position there is
            // its cell's position in the row.
            AVValue = ((Sdtgxpl_Value)AVRow.gxTpr_Columns.Item(AVAllFieldNames.IndexOf(AVField.gxTpr_Datafield)));
            AVText = (AVValue.gxTpr_Isnull ? AVTextForNullValues : StringUtil.Trim( AVValue.gxTpr_Value));
            AVFullLabel += ((AVGXV1>1) ? " - " : "") + AVText;
            if ( AVGXV1 == 1 )
            {
               // Taken untrimmed from the first category only, with "" for a null cell, so later
               // categories never change it.
               AVOriginalValue = (AVValue.gxTpr_Isnull ? "" : AVValue.gxTpr_Value);
            }
            AVGXV1 = (int)(AVGXV1+1);
         }
         // Example: with MaxLength 10, "Uruguay - 2020" (14 characters) keeps 7 characters
         // starting at 1 and adds "...", giving "Uruguay...". Math.Max keeps at least one
         // character, so a MaxLength below 4 can give a label longer than MaxLength.
         AVLabel = ((StringUtil.Len( AVFullLabel)>AVMaxLength) ? StringUtil.Substring( AVFullLabel, 1, Math.Max(1, AVMaxLength-3))+"..." : AVFullLabel);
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
         AVText = "";
         context.Gx_err = 0;
      }

      IGxCollection AVCategories ;
      string AVTextForNullValues ;
      IGxCollection AVAllFieldNames ;
      Sdtgxpl_Row AVRow ;
      int AVMaxLength ;
      string AVLabel ;
      string AVFullLabel ;
      string AVOriginalValue ;
      Sdtgxpl_Field AVField ;
      Sdtgxpl_Value AVValue ;
      string AVText ;
      int AVGXV1 ;
   }

}
