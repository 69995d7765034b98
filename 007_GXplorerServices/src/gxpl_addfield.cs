/*
 * Inserts a field into a 1-based collection of fields that is kept in order, then renumbers the
 * axis positions around it. gxpl_getsortableposition gives a sortable key for the new field's axis
 * and for each existing field's axis. The new field goes in front of the first existing field
 * whose key is equal or greater, or at the end if there is none. Its Position is one past the
 * previous field's when that field has the same axis Type, and 1 otherwise. Later fields of the
 * same Type then move up by one.
 */
using System;
using System.Linq;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using System.Xml.Serialization;
namespace GXplorer.Services {
   public class gxpl_addfield : GXProcedure
   {
      /// <summary>
      /// Runs as a main program with its own context and data stores, so cleanup closes that
      /// context's connections.
      /// </summary>
      public gxpl_addfield( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Shares the caller's context; IsMain false keeps cleanup from closing the caller's
      /// connections.
      /// </summary>
      public gxpl_addfield( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref GeneXus.Utils.IGxCollection aP0_Fields ,
                           Sdtgxpl_Field aP1_Field )
      {
         this.AV9Fields = aP0_Fields;
         this.AV8Field = aP1_Field;
         initialize();
         executePrivate();
         aP0_Fields=this.AV9Fields;
      }

      /// <summary>
      /// Copies the arguments to a new instance and runs it on a thread-pool thread. The collection
      /// reference is handed back at once, and the insertion may finish after this returns.
      /// </summary>
      public void executeSubmit( ref GeneXus.Utils.IGxCollection aP0_Fields ,
                                 Sdtgxpl_Field aP1_Field )
      {
         gxpl_addfield objgxpl_addfield;
         objgxpl_addfield = new gxpl_addfield();
         objgxpl_addfield.AV9Fields = aP0_Fields;
         objgxpl_addfield.AV8Field = aP1_Field;
         objgxpl_addfield.context.SetSubmitInitialConfig(context);
         objgxpl_addfield.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgxpl_addfield);
         aP0_Fields=objgxpl_addfield.AV9Fields;
      }

      /// <summary>
      /// Runs on the pool thread, so exceptions go to the event log instead of reaching the caller.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_addfield)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         GXt_char1 = AV12FieldPosition;
         new gxpl_getsortableposition(context ).execute(  AV8Field.gxTpr_Axis, out  GXt_char1) ;
         AV12FieldPosition = GXt_char1;
         // The default of Count+1 appends after the last item; an empty collection gives 1.
         AV14InsertPosition = (int)(AV9Fields.Count+1);
         AV13i = 1;
         while ( AV13i <= AV9Fields.Count )
         {
            AV10CurrField = ((Sdtgxpl_Field)AV9Fields.Item(AV13i));
            GXt_char1 = AV11CurrFieldPosition;
            new gxpl_getsortableposition(context ).execute(  AV10CurrField.gxTpr_Axis, out  GXt_char1) ;
            AV11CurrFieldPosition = GXt_char1;
            // A tie counts as a match, so the new field goes before existing fields whose key is
            // equal to its own.
            if ( StringUtil.StrCmp(AV11CurrFieldPosition, AV12FieldPosition) >= 0 )
            {
               AV14InsertPosition = AV13i;
               if (true) break;
            }
            AV13i = (int)(AV13i+1);
         }
         // Example: fields [Rows pos1, Rows pos2, Columns pos1], and the scan stops at item 3.
         // Item 2 is Rows, so a new Rows field gets Position 3 and lands at index 3. The shift
         // loop then stops at Columns without changing it.
         if ( AV14InsertPosition == 1 )
         {
            AV15ValidPosition = 1;
         }
         else if ( StringUtil.StrCmp(((Sdtgxpl_Field)AV9Fields.Item(AV14InsertPosition - 1)).gxTpr_Axis.gxTpr_Type, AV8Field.gxTpr_Axis.gxTpr_Type) == 0 )
         {
            AV15ValidPosition = (int)(((Sdtgxpl_Field)AV9Fields.Item(AV14InsertPosition - 1)).gxTpr_Axis.gxTpr_Position+1);
         }
         else
         {
            AV15ValidPosition = 1;
         }
         AV8Field.gxTpr_Axis.gxTpr_Position = AV15ValidPosition;
         AV9Fields.Add(AV8Field, AV14InsertPosition);
         AV13i = (int)(AV14InsertPosition+1);
         // Only the run of same-Type fields right after the insert point is shifted. The first
         // field of another Type ends the loop, so fields further on keep their positions.
         // Example: inserting a Rows field at index 2 after Rows pos1 gives it Position 2, and the
         // old Rows pos2 becomes 3.
         while ( AV13i <= AV9Fields.Count )
         {
            if ( StringUtil.StrCmp(((Sdtgxpl_Field)AV9Fields.Item(AV13i)).gxTpr_Axis.gxTpr_Type, AV8Field.gxTpr_Axis.gxTpr_Type) == 0 )
            {
               ((Sdtgxpl_Field)AV9Fields.Item(AV13i)).gxTpr_Axis.gxTpr_Position = (int)(((Sdtgxpl_Field)AV9Fields.Item(AV13i)).gxTpr_Axis.gxTpr_Position+1);
            }
            else
            {
               if (true) break;
            }
            AV13i = (int)(AV13i+1);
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

      protected void CloseOpenCursors()
      {
      }

      /// <summary>
      /// Resets the work variables and the error code before each run. The execute methods call
      /// this after they assign the inputs, which it leaves alone.
      /// </summary>
      public override void initialize( )
      {
         AV12FieldPosition = "";
         AV10CurrField = new Sdtgxpl_Field(context);
         AV11CurrFieldPosition = "";
         GXt_char1 = "";
         /*GeneXus formulas. */
         context.Gx_err = (short)(0);
      }

      private int AV14InsertPosition ;
      private int AV13i ;
      private int AV15ValidPosition ;
      private string AV12FieldPosition ;
      private string AV11CurrFieldPosition ;
      private string GXt_char1 ;
      private IGxCollection aP0_Fields ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV9Fields ;
      private Sdtgxpl_Field AV8Field ;
      private Sdtgxpl_Field AV10CurrField ;
   }

}
