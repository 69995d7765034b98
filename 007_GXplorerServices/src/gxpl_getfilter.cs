/*
 * Searches a collection of filters for the first one whose data field equals a given name.
 * executePrivate walks the collection from position 1, stops at the first match and reports
 * through Found whether a match was seen. execute returns the flag and the filter; executeUdp
 * returns the filter and passes the flag out.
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
   public class gxpl_getfilter : GXProcedure
   {
      public gxpl_getfilter( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_getfilter( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_DataField ,
                           IGxCollection aP1_Filters ,
                           out bool aP2_Found ,
                           out Sdtgxpl_Filter aP3_Filter )
      {
         this.AV8DataField = aP0_DataField;
         this.AV11Filters = aP1_Filters;
         this.AV12Found = false ;
         // Starts as a new, empty filter. This is the filter returned when the collection is
         // empty.
         this.AV10Filter = new Sdtgxpl_Filter(context) ;
         initialize();
         executePrivate();
         aP2_Found=this.AV12Found;
         aP3_Filter=this.AV10Filter;
      }

      public Sdtgxpl_Filter executeUdp( string aP0_DataField ,
                                        IGxCollection aP1_Filters ,
                                        out bool aP2_Found )
      {
         this.AV8DataField = aP0_DataField;
         this.AV11Filters = aP1_Filters;
         this.AV12Found = false ;
         this.AV10Filter = new Sdtgxpl_Filter(context) ;
         initialize();
         executePrivate();
         aP2_Found=this.AV12Found;
         aP3_Filter=this.AV10Filter;
         return AV10Filter ;
      }

      public void executeSubmit( string aP0_DataField ,
                                 IGxCollection aP1_Filters ,
                                 out bool aP2_Found ,
                                 out Sdtgxpl_Filter aP3_Filter )
      {
         gxpl_getfilter objgxpl_getfilter;
         objgxpl_getfilter = new gxpl_getfilter();
         objgxpl_getfilter.AV8DataField = aP0_DataField;
         objgxpl_getfilter.AV11Filters = aP1_Filters;
         objgxpl_getfilter.AV12Found = false ;
         objgxpl_getfilter.AV10Filter = new Sdtgxpl_Filter(context) ;
         objgxpl_getfilter.context.SetSubmitInitialConfig(context);
         objgxpl_getfilter.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_getfilter);
         aP2_Found=this.AV12Found;
         aP3_Filter=this.AV10Filter;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_getfilter)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // When nothing matches, AV10Filter still holds the last filter examined, so callers
         // should test Found before using it. For example, filters for "Year" and "Country"
         // searched with "Month" give Found false and the "Country" filter.
         AV12Found = false;
         // The collection is read by 1-based position, so the index runs from 1 to Count
         // inclusive.
         AV13GXV1 = 1;
         while ( AV13GXV1 <= AV11Filters.Count )
         {
            AV10Filter = ((Sdtgxpl_Filter)AV11Filters.Item(AV13GXV1));
            if ( StringUtil.StrCmp(AV10Filter.gxTpr_Datafield, AV8DataField) == 0 )
            {
               AV12Found = true;
               // The loop ends at the first match, so when two filters share a data field, the
               // earlier one is returned.
               if (true) break;
            }
            AV13GXV1 = (int)(AV13GXV1+1);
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

      /// <summary>
      /// No working state needs resetting here; only the error code is cleared.
      /// </summary>
      public override void initialize( )
      {
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int AV13GXV1 ;
      private string AV8DataField ;
      private bool AV12Found ;
      private bool aP2_Found ;
      private Sdtgxpl_Filter aP3_Filter ;
      /// <summary>
      /// This is the caller's collection, not a copy; the search only reads it.
      /// </summary>
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Filter ))]
      private IGxCollection AV11Filters ;
      private Sdtgxpl_Filter AV10Filter ;
   }

}
