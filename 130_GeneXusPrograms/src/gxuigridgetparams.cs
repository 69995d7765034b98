/*
 * Parses grid request parameters into a SdtgxuiGridParams object. Start and limit are read as
 * numbers, while sort, dir and query are copied as text. Filters come from indexed keys of the
 * form filter[n][field] and filter[n][data][value], [type] and [comparison]. execute and
 * executeUdp create a fresh result, run initialize and then executePrivate, and hand back the
 * filled object; atranslationsloader uses the out form.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Http.Server;
using System.Xml.Serialization;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.NTier;
using System.Web;
using System.Web.SessionState;

namespace GeneXus.Programs {
   public class gxuigridgetparams : GXProcedure
   {
      public gxuigridgetparams( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      public gxuigridgetparams( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( GxHttpRequest aP0_request ,
                           out SdtgxuiGridParams aP1_gridParams )
      {
         // Creating a new params object on each call keeps filters from an earlier call from
         // carrying over.
         this.AV13request = aP0_request;
         this.AV8gridParams = new SdtgxuiGridParams(context );
         initialize();
         executePrivate();
         aP1_gridParams=this.AV8gridParams;
      }

      public SdtgxuiGridParams executeUdp( GxHttpRequest aP0_request )
      {
         this.AV13request = aP0_request;
         this.AV8gridParams = new SdtgxuiGridParams(context );
         initialize();
         executePrivate();
         aP1_gridParams=this.AV8gridParams;
         return AV8gridParams ;
      }

      /// <summary>
      /// Parsing is done by a separate instance on a thread-pool thread, and the call returns
      /// before that finishes; the out parameter receives this instance's params object.
      /// </summary>
      public void executeSubmit( GxHttpRequest aP0_request ,
                                 out SdtgxuiGridParams aP1_gridParams )
      {
         gxuigridgetparams objgxuigridgetparams;
         objgxuigridgetparams = new gxuigridgetparams();
         objgxuigridgetparams.AV13request = aP0_request;
         objgxuigridgetparams.AV8gridParams = new SdtgxuiGridParams(context );
         objgxuigridgetparams.context.SetSubmitInitialConfig(context);
         objgxuigridgetparams.initialize();
         ThreadPool.QueueUserWorkItem(new WaitCallback(executePrivateCatch),(Object)(objgxuigridgetparams));
         aP1_gridParams=this.AV8gridParams;
      }

      /// <summary>
      /// Errors from the queued run are logged and not rethrown, so they do not escape the
      /// thread-pool thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxuigridgetparams)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 2", e);
         }
      }

      void executePrivate( )
      {
         // Val with "." treats a period as the decimal separator; the cast to long drops any
         // fraction, so a start of "20.7" becomes 20.
         AV8gridParams.gxTpr_Start = (long)(NumberUtil.Val( AV13request.GetValue("start"), "."));
         AV8gridParams.gxTpr_Limit = (long)(NumberUtil.Val( AV13request.GetValue("limit"), "."));
         AV8gridParams.gxTpr_Sort = AV13request.GetValue("sort");
         AV8gridParams.gxTpr_Dir = AV13request.GetValue("dir");
         AV8gridParams.gxTpr_Query = AV13request.GetValue("query");
         AV16exit = false;
         AV9i = 0;
         // Filters are read at index 0, 1, 2 and so on until the first index with a blank field.
         // With filter[0] and filter[1] present and filter[2] missing, two filters are kept, and a
         // filter[3] would not be read.
         while ( ! AV16exit )
         {
            // A new filter object on each pass keeps the added entries distinct from one another.
            AV17filter = new SdtgxuiFilter(context);
            // The index is formatted with Str to width 10 and then trimmed, which gives keys such
            // as filter[0][field].
            AV17filter.gxTpr_Field = AV13request.GetValue("filter["+StringUtil.Trim( StringUtil.Str( (decimal)(AV9i), 10, 0))+"][field]");
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17filter.gxTpr_Field)) )
            {
               AV17filter.gxTpr_Value = AV13request.GetValue("filter["+StringUtil.Trim( StringUtil.Str( (decimal)(AV9i), 10, 0))+"][data][value]");
               AV17filter.gxTpr_Type = AV13request.GetValue("filter["+StringUtil.Trim( StringUtil.Str( (decimal)(AV9i), 10, 0))+"][data][type]");
               AV17filter.gxTpr_Comparison = AV13request.GetValue("filter["+StringUtil.Trim( StringUtil.Str( (decimal)(AV9i), 10, 0))+"][data][comparison]");
               // A filter is added only when its field name is not blank; value, type and
               // comparison are taken as sent, blank or not.
               AV8gridParams.gxTpr_Filters.Add(AV17filter, 0);
            }
            else
            {
               AV16exit = true;
            }
            AV9i = (short)(AV9i+1);
         }
         cleanup();
      }

      public void cleanup( )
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
         AV17filter = new SdtgxuiFilter(context);
         context.Gx_err = 0;
      }

      private short AV9i ;
      private bool AV16exit ;
      private SdtgxuiGridParams aP1_gridParams ;
      private GxHttpRequest AV13request ;
      private SdtgxuiGridParams AV8gridParams ;
      private SdtgxuiFilter AV17filter ;
   }

}
