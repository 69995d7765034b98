/*
 * Decodes the parts of a pivot table page post in place. Runtime parameters, runtime fields,
 * filters, expand/collapse info and query info each go through their own procedure, and the axes
 * info is replaced by a sorted collection. Each part is read from the post info, handed to its
 * procedure, and the result is stored back into the same property in this fixed order. The post
 * info object serves as both input and output.
 */
using System;
using System.Web;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
   public class gxpl_decodepivottablepagedatapostinfo : GXProcedure
   {
      /// <summary>
      /// Owns a new context, so cleanup closes its connections.
      /// </summary>
      public gxpl_decodepivottablepagedatapostinfo( )
      {
         context = new GxContext( ) ;
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context) ;

         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Shares the caller's context; cleanup leaves its connections open.
      /// </summary>
      public gxpl_decodepivottablepagedatapostinfo( IGxContext context )
      {
         this.context = context;	
         IsMain = false;
      }

      public void release( )
      {
      }
      /// <summary>
      /// executePrivate never reassigns AV8PostInfo, so the caller gets back the same object with
      /// its properties replaced by the decoded values.
      /// </summary>
      public void execute( ref Sdtgxpl_PivotTablePageDataPostInfo aP0_PostInfo )
      {
         this.AV8PostInfo = aP0_PostInfo;
         initialize();
         executePrivate();
         aP0_PostInfo=this.AV8PostInfo;
      }

      public Sdtgxpl_PivotTablePageDataPostInfo executeUdp( )
      {
         // No post info comes from the caller here, so this path runs on a new, empty instance.
         this.AV8PostInfo = new Sdtgxpl_PivotTablePageDataPostInfo(context);
         initialize();
         executePrivate();
         aP0_PostInfo=this.AV8PostInfo;
         return AV8PostInfo ;
      }

      /// <summary>
      /// Queues decoding of the caller's object on the thread pool and returns without waiting.
      /// aP0_PostInfo is handed back as that same object, whose properties change only when the
      /// queued work runs.
      /// </summary>
      public void executeSubmit( ref Sdtgxpl_PivotTablePageDataPostInfo aP0_PostInfo )
      {
         gxpl_decodepivottablepagedatapostinfo objgxpl_decodepivottablepagedatapostinfo;
         objgxpl_decodepivottablepagedatapostinfo = new gxpl_decodepivottablepagedatapostinfo();
         objgxpl_decodepivottablepagedatapostinfo.AV8PostInfo = aP0_PostInfo;
         objgxpl_decodepivottablepagedatapostinfo.context.SetSubmitInitialConfig(context);
         objgxpl_decodepivottablepagedatapostinfo.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_decodepivottablepagedatapostinfo);
         aP0_PostInfo=objgxpl_decodepivottablepagedatapostinfo.AV8PostInfo;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_decodepivottablepagedatapostinfo)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Each decoder works on a temporary that receives the property's current collection and
         // is then written back. The property ends up holding whatever collection the decoder
         // leaves in its ref argument.
         GXt_objcol_Sdtgxpl_Parameter1 = AV8PostInfo.gxTpr_Runtimeparameters;
         new gxpl_decodeparameters(context ).execute( ref  GXt_objcol_Sdtgxpl_Parameter1) ;
         AV8PostInfo.gxTpr_Runtimeparameters = GXt_objcol_Sdtgxpl_Parameter1;
         GXt_objcol_Sdtgxpl_Field2 = AV8PostInfo.gxTpr_Runtimefields;
         new gxpl_decodefields(context ).execute( ref  GXt_objcol_Sdtgxpl_Field2) ;
         AV8PostInfo.gxTpr_Runtimefields = GXt_objcol_Sdtgxpl_Field2;
         GXt_objcol_Sdtgxpl_Filter3 = AV8PostInfo.gxTpr_Filters;
         new gxpl_decodefilters(context ).execute( ref  GXt_objcol_Sdtgxpl_Filter3) ;
         AV8PostInfo.gxTpr_Filters = GXt_objcol_Sdtgxpl_Filter3;
         GXt_objcol_Sdtgxpl_ExpandCollapseInfo4 = AV8PostInfo.gxTpr_Expandcollapse;
         new gxpl_decodeexpandcollapseinfo(context ).execute( ref  GXt_objcol_Sdtgxpl_ExpandCollapseInfo4) ;
         AV8PostInfo.gxTpr_Expandcollapse = GXt_objcol_Sdtgxpl_ExpandCollapseInfo4;
         // Query info is cast to its concrete type so it can be passed by ref to
         // gxpl_dereferencequeryinfo.
         GXt_Sdtgxpl_QueryInfo5 = ((Sdtgxpl_QueryInfo)(AV8PostInfo.gxTpr_Queryinfo));
         new gxpl_dereferencequeryinfo(context ).execute( ref  GXt_Sdtgxpl_QueryInfo5) ;
         AV8PostInfo.gxTpr_Queryinfo = GXt_Sdtgxpl_QueryInfo5;
         // Sorting comes last and uses an out argument, so the collection created here is always
         // replaced by gxpl_sortaxesinfo's result. The temporaries only carry that result into
         // Axesinfo.
         GXt_objcol_Sdtgxpl_ExpandCollapseInfo4 = new GxObjectCollection();
         GXt_objcol_Sdtgxpl_Filter3 = GXt_objcol_Sdtgxpl_ExpandCollapseInfo4;
         new gxpl_sortaxesinfo(context ).execute( AV8PostInfo.gxTpr_Axesinfo, out  GXt_objcol_Sdtgxpl_Filter3) ;
         GXt_objcol_Sdtgxpl_ExpandCollapseInfo4 = GXt_objcol_Sdtgxpl_Filter3;
         AV8PostInfo.gxTpr_Axesinfo = GXt_objcol_Sdtgxpl_ExpandCollapseInfo4;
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
      /// Gives each temporary an empty typed collection or object, and resets the context error
      /// code.
      /// </summary>
      public override void initialize( )
      {
         GXt_objcol_Sdtgxpl_Parameter1 = new GxObjectCollection( context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
         GXt_objcol_Sdtgxpl_Field2 = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
         GXt_Sdtgxpl_QueryInfo5 = new Sdtgxpl_QueryInfo(context);
         GXt_objcol_Sdtgxpl_ExpandCollapseInfo4 = new GxObjectCollection( context, "gxpl_ExpandCollapseInfo", "GXplorerServices", "Sdtgxpl_ExpandCollapseInfo", "GXplorer.Services");
         GXt_objcol_Sdtgxpl_Filter3 = new GxObjectCollection( context, "gxpl_Filter", "GXplorerServices", "Sdtgxpl_Filter", "GXplorer.Services");
         context.Gx_err = 0;
      }

      [ObjectCollection( ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection GXt_objcol_Sdtgxpl_Field2 ;
      [ObjectCollection( ItemType=typeof( Sdtgxpl_Parameter ))]
      private IGxCollection GXt_objcol_Sdtgxpl_Parameter1 ;
      [ObjectCollection( ItemType=typeof( Sdtgxpl_Filter ))]
      private IGxCollection GXt_objcol_Sdtgxpl_Filter3 ;
      [ObjectCollection( ItemType=typeof( Sdtgxpl_ExpandCollapseInfo ))]
      private IGxCollection GXt_objcol_Sdtgxpl_ExpandCollapseInfo4 ;
      /// <summary>
      /// Assigned only by executeUdp; it is a field, separate from the ref parameter of the same
      /// name.
      /// </summary>
      private Sdtgxpl_PivotTablePageDataPostInfo aP0_PostInfo ;
      private Sdtgxpl_PivotTablePageDataPostInfo AV8PostInfo ;
      private Sdtgxpl_QueryInfo GXt_Sdtgxpl_QueryInfo5 ;
   }

}
