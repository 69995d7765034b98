using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// Decodes the values that the client sends URI-encoded in the fields: the values of their filter,
   /// of their expand/collapse state and of their custom order. Each value keeps its place.
   /// </summary>
   public class gxpl_decodefields : GXProcedure
   {
      public gxpl_decodefields( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_decodefields( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref IGxCollection aP0_Fields )
      {
         this.AVFields = aP0_Fields;
         initialize();
         executePrivate();
         aP0_Fields = this.AVFields;
      }

      void executePrivate( )
      {
         AVGXV1 = 1;
         while ( AVGXV1 <= AVFields.Count )
         {
            AVField = ((Sdtgxpl_Field)AVFields.Item(AVGXV1));
            S111 (AVField.gxTpr_Filter.gxTpr_Values);
            S111 (AVField.gxTpr_Expandcollapse.gxTpr_Values);
            S111 (AVField.gxTpr_Order.gxTpr_Values);
            AVGXV1 = (int)(AVGXV1+1);
         }
         cleanup();
      }

      /// <summary>'DECODEVALUES': decodes every value of the collection in place.</summary>
      protected void S111( IGxCollection AVValues )
      {
         AVi = 1;
         while ( AVi <= AVValues.Count )
         {
            AVValue = AVURI.decode(AVValues.GetString(AVi));
            AVValues.RemoveItem(AVi);
            AVValues.Add((object)(AVValue), AVi);
            AVi = (int)(AVi+1);
         }
      }

      int AVi ;
      string AVValue ;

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
         AVURI = new Sdtgxpl_URI(context);
         AVField = new Sdtgxpl_Field(context);
         context.Gx_err = 0;
      }

      IGxCollection AVFields ;
      Sdtgxpl_URI AVURI ;
      Sdtgxpl_Field AVField ;
      int AVGXV1 ;
   }

}
