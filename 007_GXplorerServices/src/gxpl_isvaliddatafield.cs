/*
 * Scans the fields in order and reports whether any has the given data field name, stopping at the
 * first match. An empty field list gives false.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// True when one of the fields shows the data field.
   /// </summary>
   public class gxpl_isvaliddatafield : GXProcedure
   {
      public gxpl_isvaliddatafield( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_isvaliddatafield( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_DataField,
                           IGxCollection aP1_Fields,
                           out bool aP2_IsValid )
      {
         this.AVDataField = aP0_DataField;
         this.AVFields = aP1_Fields;
         this.AVIsValid = false;
         initialize();
         executePrivate();
         aP2_IsValid = this.AVIsValid;
      }

      void executePrivate( )
      {
         // Set again here, although execute already cleared it, so the result never depends on an
         // earlier run's value.
         AVIsValid = false;
         AVGXV1 = 1;
         while ( AVGXV1 <= AVFields.Count )
         {
            // Only each field's DataField is compared, by StringUtil.StrCmp; the other properties
            // of the field play no part.
            if ( StringUtil.StrCmp(((Sdtgxpl_Field)AVFields.Item(AVGXV1)).gxTpr_Datafield, AVDataField) == 0 )
            {
               AVIsValid = true;
               // One match decides the answer, so the rest of the list is skipped.
               break;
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
         context.Gx_err = 0;
      }

      string AVDataField ;
      IGxCollection AVFields ;
      bool AVIsValid ;
      int AVGXV1 ;
   }

}
