using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// Runs the query and returns its rows as a recordset: the runtime values are put in its
   /// parameters, the SQL runs on its data store (or on the connection given at run time when it names
   /// no data store), and the columns take the names of the query's fields. With UseCache, a recordset
   /// already read with the same SQL and parameter values is taken from the web session.
   /// </summary>
   public class gxpl_getrecordsetquery : GXProcedure
   {
      public gxpl_getrecordsetquery( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_getrecordsetquery( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( bool aP0_UseCache,
                           Sdtgxpl_QueryInfo aP1_QueryInfo,
                           IGxCollection aP2_RuntimeParameters,
                           IGxCollection aP3_AppSettings,
                           out Sdtgxpl_Recordset aP4_Recordset )
      {
         this.AVUseCache = aP0_UseCache;
         this.AVQueryInfo = aP1_QueryInfo;
         this.AVRuntimeParameters = aP2_RuntimeParameters;
         this.AVAppSettings = aP3_AppSettings;
         this.AVRecordset = null;
         initialize();
         executePrivate();
         aP4_Recordset = this.AVRecordset;
      }

      void executePrivate( )
      {
         AVRecordset = new Sdtgxpl_Recordset(context);
         new gxpl_substituteparametervalues(context ).execute(  AVQueryInfo.gxTpr_Parameters,  AVRuntimeParameters, false, out  AVParamSubstituted, out  AVErrDsc) ;
         if ( StringUtil.StrCmp(AVErrDsc, "") == 0 )
         {
            // With no data store the query runs on the connection given at run time (its data store
            // names the settings that say the DBMS).
            AVDSName = AVQueryInfo.gxTpr_Datastore;
            AVDBMS = AVConfig.getdbms( ((StringUtil.StrCmp(AVDSName, "")==0) ? AVQueryInfo.gxTpr_Connectioninfo.gxTpr_Datastore : AVDSName));
            new gxpl_recordsetquerykey(context ).execute(  AVDSName,  AVQueryInfo.gxTpr_Sqlsentence+AVParamSubstituted.ToJSonString(false), out  AVKey) ;
            AVFoundInCache = false;
            if ( AVUseCache )
            {
               AVSerializedRecordset = AVWebSession.Get(AVKey);
               if ( StringUtil.StrCmp(AVSerializedRecordset, "") != 0 )
               {
                  AVRecordset.FromJSonString(AVSerializedRecordset);
                  AVFoundInCache = true;
               }
            }
            if ( ! AVFoundInCache )
            {
               // One type a column, in the order of the query's fields.
               AVGXTypes = new GxSimpleCollection();
               AVGXV1 = 1;
               while ( AVGXV1 <= AVQueryInfo.gxTpr_Fields.Count )
               {
                  AVGXTypes.Add(((Sdtgxpl_Field)AVQueryInfo.gxTpr_Fields.Item(AVGXV1)).gxTpr_Gxtype);
                  AVGXV1 = (int)(AVGXV1+1);
               }
               new gxpl_processbindparameters(context ).execute(  AVDBMS,  AVQueryInfo.gxTpr_Sqlsentence,  AVParamSubstituted, out  AVBindParameters) ;
               AVRecordset = new gxpl_DBAccess().ExecuteSQL(AVDSName, AVDBMS, AVQueryInfo.gxTpr_Connectioninfo, AVQueryInfo.gxTpr_Sqlsentence, AVGXTypes, (GxObjectCollection)AVBindParameters, (GxObjectCollection)AVAppSettings);
               new gxpl_updaterecordsetfieldnames(context ).execute(  AVQueryInfo.gxTpr_Fields, ref  AVRecordset) ;
               if ( AVUseCache && ( StringUtil.StrCmp(AVRecordset.gxTpr_Errdsc, "") == 0 ) )
               {
                  AVWebSession.Set(AVKey, AVRecordset.ToJSonString(false));
               }
            }
         }
         else
         {
            AVRecordset.gxTpr_Errdsc = AVErrDsc;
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
         AVParamSubstituted = new GxSimpleCollection();
         AVErrDsc = "";
         AVDSName = "";
         AVDBMS = "";
         AVKey = "";
         AVSerializedRecordset = "";
         AVBindParameters = new GxSimpleCollection();
         AVConfig = new Sdtgxpl_Config(context);
         AVWebSession = context.GetSession();
         context.Gx_err = 0;
      }

      bool AVUseCache ;
      Sdtgxpl_QueryInfo AVQueryInfo ;
      IGxCollection AVRuntimeParameters ;
      IGxCollection AVAppSettings ;
      Sdtgxpl_Recordset AVRecordset ;
      IGxCollection AVParamSubstituted ;
      string AVErrDsc ;
      string AVDSName ;
      string AVDBMS ;
      string AVKey ;
      bool AVFoundInCache ;
      string AVSerializedRecordset ;
      GxSimpleCollection AVGXTypes ;
      IGxCollection AVBindParameters ;
      int AVGXV1 ;
      Sdtgxpl_Config AVConfig ;
      GeneXus.Http.IGxSession AVWebSession ;
   }

}
