using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The fields to show: the design-time fields, each replaced by the field of the same data field
   /// that the client sent (its current layout, order, filter, grouping and styles). When the axes may
   /// not be reordered, a field keeps its design-time axis. Fields the client did not send stay as
   /// designed.
   /// </summary>
   public class gxpl_substitutefieldvalues : GXProcedure
   {
      public gxpl_substitutefieldvalues( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_substitutefieldvalues( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( IGxCollection aP0_DesigntimeFields,
                           IGxCollection aP1_RuntimeFields,
                           bool aP2_AllowAxesOrderChange,
                           out IGxCollection aP3_Fields )
      {
         this.AVDesigntimeFields = aP0_DesigntimeFields;
         this.AVRuntimeFields = aP1_RuntimeFields;
         this.AVAllowAxesOrderChange = aP2_AllowAxesOrderChange;
         this.AVFields = null;
         initialize();
         executePrivate();
         aP3_Fields = this.AVFields;
      }

      void executePrivate( )
      {
         AVFields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
         AVGXV1 = 1;
         while ( AVGXV1 <= AVDesigntimeFields.Count )
         {
            AVDesigntimeField = ((Sdtgxpl_Field)AVDesigntimeFields.Item(AVGXV1));
            AVField = AVDesigntimeField;
            AVGXV2 = 1;
            while ( AVGXV2 <= AVRuntimeFields.Count )
            {
               AVRuntimeField = ((Sdtgxpl_Field)AVRuntimeFields.Item(AVGXV2));
               if ( StringUtil.StrCmp(AVRuntimeField.gxTpr_Datafield, AVDesigntimeField.gxTpr_Datafield) == 0 )
               {
                  AVField = AVRuntimeField;
                  // The type and the data field are the query's, whatever the client sent.
                  AVField.gxTpr_Gxtype = AVDesigntimeField.gxTpr_Gxtype;
                  if ( ! AVAllowAxesOrderChange )
                  {
                     AVField.gxTpr_Axis = AVDesigntimeField.gxTpr_Axis;
                  }
                  break;
               }
               AVGXV2 = (int)(AVGXV2+1);
            }
            AVFields.Add(AVField, 0);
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
         AVDesigntimeField = new Sdtgxpl_Field(context);
         AVRuntimeField = new Sdtgxpl_Field(context);
         AVField = new Sdtgxpl_Field(context);
         context.Gx_err = 0;
      }

      IGxCollection AVDesigntimeFields ;
      IGxCollection AVRuntimeFields ;
      bool AVAllowAxesOrderChange ;
      IGxCollection AVFields ;
      Sdtgxpl_Field AVDesigntimeField ;
      Sdtgxpl_Field AVRuntimeField ;
      Sdtgxpl_Field AVField ;
      int AVGXV1 ;
      int AVGXV2 ;
   }

}
