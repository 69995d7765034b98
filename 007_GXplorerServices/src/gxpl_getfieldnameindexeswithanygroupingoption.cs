/*
 * Builds a list of grouping descriptions, one for each runtime field that passes two grouping
 * checks, each paired with the field's index in a design-time field list. executePrivate clears
 * the output and walks the fields in order. For each field it asks gxpl_hasgroupingoptions and
 * then gxpl_anygroupingfield, and only a field for which both return true produces an entry. That
 * entry copies the field's Datafield and grouping flags, along with the index gxpl_getfieldindex
 * returns for that Datafield. Every helper runs on this instance's context, and the run ends with
 * cleanup.
 */
namespace GXplorer.Services
{
   using System;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;
   using GeneXus.Application;
   using GeneXus.Utils;
   public class gxpl_getfieldnameindexeswithanygroupingoption : GXProcedure
   {
      /// <summary>
      /// Standalone use: own context and data stores, with IsMain set so cleanup closes the
      /// connections.
      /// </summary>
      public gxpl_getfieldnameindexeswithanygroupingoption( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Nested use: shares the caller's context, so cleanup leaves its connections open.
      /// </summary>
      public gxpl_getfieldnameindexeswithanygroupingoption( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( IGxCollection aP0_Fields ,
                           IGxCollection aP1_DesigntimeFields ,
                           out IGxCollection aP2_GroupingFields )
      {
         this.AV9Fields = aP0_Fields;
         this.AV12DesigntimeFields = aP1_DesigntimeFields;
         // A new, empty typed collection of gxpl_GroupingField items is created on every call, so
         // one call's results never land in another call's collection.
         this.AV14GroupingFields = new GxObjectCollection( context, "gxpl_GroupingField", "GXplorerServices", "Sdtgxpl_GroupingField", "GXplorer.Services")  ;
         initialize();
         executePrivate();
         aP2_GroupingFields=this.AV14GroupingFields;
      }

      public IGxCollection executeUdp( IGxCollection aP0_Fields ,
                                       IGxCollection aP1_DesigntimeFields )
      {
         this.AV9Fields = aP0_Fields;
         this.AV12DesigntimeFields = aP1_DesigntimeFields;
         this.AV14GroupingFields = new GxObjectCollection( context, "gxpl_GroupingField", "GXplorerServices", "Sdtgxpl_GroupingField", "GXplorer.Services")  ;
         initialize();
         executePrivate();
         aP2_GroupingFields=this.AV14GroupingFields;
         return AV14GroupingFields ;
      }

      public void executeSubmit( IGxCollection aP0_Fields ,
                                 IGxCollection aP1_DesigntimeFields ,
                                 out IGxCollection aP2_GroupingFields )
      {
         gxpl_getfieldnameindexeswithanygroupingoption objgxpl_getfieldnameindexeswithanygroupingoption;
         objgxpl_getfieldnameindexeswithanygroupingoption = new gxpl_getfieldnameindexeswithanygroupingoption();
         objgxpl_getfieldnameindexeswithanygroupingoption.AV9Fields = aP0_Fields;
         objgxpl_getfieldnameindexeswithanygroupingoption.AV12DesigntimeFields = aP1_DesigntimeFields;
         objgxpl_getfieldnameindexeswithanygroupingoption.AV14GroupingFields = new GxObjectCollection( context, "gxpl_GroupingField", "GXplorerServices", "Sdtgxpl_GroupingField", "GXplorer.Services")  ;
         objgxpl_getfieldnameindexeswithanygroupingoption.context.SetSubmitInitialConfig(context);
         objgxpl_getfieldnameindexeswithanygroupingoption.initialize();
         // Returns without waiting for the queued run on the thread pool.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_getfieldnameindexeswithanygroupingoption);
         aP2_GroupingFields=this.AV14GroupingFields;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_getfieldnameindexeswithanygroupingoption)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
            // The error is written to the event log and not rethrown on the pool thread.
         }
      }

      protected void executePrivate( )
      {
         // Cleared first so the collection holds only this run's entries, whatever it contained
         // before executePrivate started.
         AV14GroupingFields.Clear();
         AV17GXV1 = 1;
         while ( AV17GXV1 <= AV9Fields.Count )
         {
            AV8Field = ((Sdtgxpl_Field)AV9Fields.Item(AV17GXV1));
            // The second check is made only when the first one passes; a field is added only when
            // both return true.
            if ( new GXplorer.Services.gxpl_hasgroupingoptions(context).executeUdp( AV8Field) )
            {
               if ( new GXplorer.Services.gxpl_anygroupingfield(context).executeUdp( AV8Field) )
               {
                  // A new object for each matching field, rather than the placeholder from
                  // initialize, so the entries added are distinct objects.
                  AV13GroupingField = new Sdtgxpl_GroupingField(context);
                  AV13GroupingField.gxTpr_Datafield = AV8Field.gxTpr_Datafield;
                  GXt_int1 = 0;
                  // Looks the field's Datafield up in the design-time list; the result comes back
                  // through the temporary GXt_int1 and is then stored as Oldfieldnameindex.
                  new GXplorer.Services.gxpl_getfieldindex(context).execute( AV12DesigntimeFields, AV8Field.gxTpr_Datafield, out  GXt_int1) ;
                  AV13GroupingField.gxTpr_Oldfieldnameindex = GXt_int1;
                  // The six flags are copied as they stand from the field's Grouping object. For
                  // example, a field whose Grouping has only Groupbymonth set yields an entry with
                  // only Groupbymonth set.
                  AV13GroupingField.gxTpr_Groupbyyear = AV8Field.gxTpr_Grouping.gxTpr_Groupbyyear;
                  AV13GroupingField.gxTpr_Groupbysemester = AV8Field.gxTpr_Grouping.gxTpr_Groupbysemester;
                  AV13GroupingField.gxTpr_Groupbyquarter = AV8Field.gxTpr_Grouping.gxTpr_Groupbyquarter;
                  AV13GroupingField.gxTpr_Groupbymonth = AV8Field.gxTpr_Grouping.gxTpr_Groupbymonth;
                  AV13GroupingField.gxTpr_Groupbydayofweek = AV8Field.gxTpr_Grouping.gxTpr_Groupbydayofweek;
                  AV13GroupingField.gxTpr_Hidevalue = AV8Field.gxTpr_Grouping.gxTpr_Hidevalue;
                  AV14GroupingFields.Add(AV13GroupingField, 0);
               }
            }
            AV17GXV1 = (int)(AV17GXV1+1);
         }
         cleanup();
      }

      public override void cleanup( )
      {
         // Runs at the end of every executePrivate; connections are closed only when this instance
         // owns its context (IsMain).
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
         // Placeholder instances for the working objects; both are replaced per item inside
         // executePrivate.
         AV8Field = new Sdtgxpl_Field(context);
         AV13GroupingField = new Sdtgxpl_GroupingField(context);
         context.Gx_err = 0 ;
      }

      /// <summary>
      /// 1-based cursor over Fields.
      /// </summary>
      private int AV17GXV1 ;
      private int GXt_int1 ;
      private IGxCollection aP2_GroupingFields ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV9Fields ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV12DesigntimeFields ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_GroupingField ))]
      private IGxCollection AV14GroupingFields ;
      private Sdtgxpl_Field AV8Field ;
      private Sdtgxpl_GroupingField AV13GroupingField ;
   }

}
