using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// Answers one page of pivot table data for the posted info: finds the query or data provider
   /// (posted inline or named), then builds the page. ErrId is not 0 when the object could not be
   /// found (its ErrDsc tells why) or when its data could not be read (ErrId 1).
   /// </summary>
   public class gxpl_getpagedataforpivottable_logic : GXProcedure
   {
      public gxpl_getpagedataforpivottable_logic( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_getpagedataforpivottable_logic( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( Sdtgxpl_PivotTablePageDataPostInfo aP0_PostInfo,
                           string aP1_BasePath,
                           out string aP2_XML,
                           out int aP3_ErrId,
                           out string aP4_ErrDsc )
      {
         this.AVPostInfo = aP0_PostInfo;
         this.AVBasePath = aP1_BasePath;
         this.AVXML = "";
         this.AVErrId = 0;
         this.AVErrDsc = "";
         initialize();
         executePrivate();
         aP2_XML = this.AVXML;
         aP3_ErrId = this.AVErrId;
         aP4_ErrDsc = this.AVErrDsc;
      }

      void executePrivate( )
      {
         new gxpl_getqueryordataproviderinfomain(context ).execute(  AVPostInfo.gxTpr_Applicationnamespace,  AVPostInfo.gxTpr_Objectname,  AVPostInfo.gxTpr_Alt_objecttype,  AVPostInfo.gxTpr_Alt_objectid,  AVPostInfo.gxTpr_Queryinfo,  AVBasePath, out  AVObjectType, out  AVQueryInfo, out  AVDataproviderInfo, out  AVFields, out  AVErrId, out  AVErrDsc) ;
         if ( AVErrId == 0 )
         {
            // Only one of the two infos comes back; the page builder reads the one its object type names.
            AVQueryInfo = AVQueryInfo ?? new Sdtgxpl_QueryInfo(context);
            AVDataproviderInfo = AVDataproviderInfo ?? new Sdtgxpl_DataproviderInfo(context);
            AVPageNumber = AVPostInfo.gxTpr_Pagenumber;
            AVReturnTotPages = AVPostInfo.gxTpr_Returntotpages;
            new gxpl_getpagedataforpivottable_main(context ).execute(  AVBasePath,  AVPostInfo.gxTpr_Recordsetcacheinfo,  AVPostInfo.gxTpr_Layoutchanged,  AVObjectType,  AVQueryInfo,  AVDataproviderInfo,  AVPostInfo.gxTpr_Runtimefields,  AVPostInfo.gxTpr_Runtimeparameters,  AVPostInfo.gxTpr_Allowaxesorderchange,  AVPostInfo.gxTpr_Showdatalabelsin,  AVPostInfo.gxTpr_Usecache,  AVPostInfo.gxTpr_Appsettings, ref  AVPageNumber,  AVPostInfo.gxTpr_Pagesize, ref  AVReturnTotPages,  AVPostInfo.gxTpr_Axesinfo,  AVPostInfo.gxTpr_Filters,  AVPostInfo.gxTpr_Expandcollapse, out  AVXML, out  AVErrDsc) ;
            // The data of the object could not be read (the recordset's error).
            if ( StringUtil.StrCmp(AVErrDsc, "") != 0 )
            {
               AVErrId = 1;
            }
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
         AVObjectType = "";
         AVQueryInfo = new Sdtgxpl_QueryInfo(context);
         AVDataproviderInfo = new Sdtgxpl_DataproviderInfo(context);
         AVFields = new GxSimpleCollection();
         context.Gx_err = 0;
      }

      Sdtgxpl_PivotTablePageDataPostInfo AVPostInfo ;
      string AVBasePath ;
      string AVXML ;
      int AVErrId ;
      string AVErrDsc ;
      string AVObjectType ;
      Sdtgxpl_QueryInfo AVQueryInfo ;
      Sdtgxpl_DataproviderInfo AVDataproviderInfo ;
      IGxCollection AVFields ;
      int AVPageNumber ;
      bool AVReturnTotPages ;
   }

}
