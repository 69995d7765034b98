/*
 * Produces a recordset for a data provider, with runtime values substituted into its parameters,
 * and can cache the result in the web session. executePrivate substitutes the parameters first. On
 * success it builds a cache key from the provider name and the substituted parameters and, when
 * caching is on, tries the session. On a miss it runs the provider, flattens the structured result
 * into rows, renames fields from the provider's field list and stores the JSON back. On a
 * substitution error no provider runs and the recordset carries only the error description.
 */
namespace GXplorer.Services {
   using System;
   using GeneXus.Utils;
   using GeneXus.Resources;
   using GeneXus.Procedure;
   using GeneXus.Application;
   using GeneXus.Data.NTier;
   using GeneXus.Http;
   public class gxpl_getrecordsetdataprovider : GXProcedure
   {
      /// <summary>
      /// Standalone use: it creates its own context and sets IsMain, so cleanup closes that
      /// context's connections.
      /// </summary>
      public gxpl_getrecordsetdataprovider( )
      {
         context = (IGxContext)(new GxContext());
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX") ;
      }

      /// <summary>
      /// It shares the caller's context, so the session used as the cache belongs to that context.
      /// </summary>
      public gxpl_getrecordsetdataprovider( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// UseCache controls both reading and writing the session entry, and when it is false the
      /// session is never touched.
      /// </summary>
      public void execute( bool aP0_UseCache ,
                           Sdtgxpl_DataproviderInfo aP1_DataproviderInfo ,
                           IGxCollection aP2_RuntimeParameters ,
                           out Sdtgxpl_Recordset aP3_Recordset )
      {
         this.AV16UseCache = aP0_UseCache;
         this.AV8DataproviderInfo = aP1_DataproviderInfo;
         this.AV14RuntimeParameters = aP2_RuntimeParameters;
         this.AV13Recordset = new Sdtgxpl_Recordset(context) ;
         initialize();
         executePrivate();
         aP3_Recordset=this.AV13Recordset;
      }

      public Sdtgxpl_Recordset executeUdp( bool aP0_UseCache ,
                                           Sdtgxpl_DataproviderInfo aP1_DataproviderInfo ,
                                           IGxCollection aP2_RuntimeParameters )
      {
         this.AV16UseCache = aP0_UseCache;
         this.AV8DataproviderInfo = aP1_DataproviderInfo;
         this.AV14RuntimeParameters = aP2_RuntimeParameters;
         this.AV13Recordset = new Sdtgxpl_Recordset(context) ;
         initialize();
         executePrivate();
         aP3_Recordset=this.AV13Recordset;
         return AV13Recordset ;
      }

      /// <summary>
      /// The same work runs on a new thread-pool instance, and the call returns without waiting for
      /// it.
      /// </summary>
      public void executeSubmit( bool aP0_UseCache ,
                                 Sdtgxpl_DataproviderInfo aP1_DataproviderInfo ,
                                 IGxCollection aP2_RuntimeParameters ,
                                 out Sdtgxpl_Recordset aP3_Recordset )
      {
         gxpl_getrecordsetdataprovider objgxpl_getrecordsetdataprovider;
         objgxpl_getrecordsetdataprovider = new gxpl_getrecordsetdataprovider();
         objgxpl_getrecordsetdataprovider.AV16UseCache = aP0_UseCache;
         objgxpl_getrecordsetdataprovider.AV8DataproviderInfo = aP1_DataproviderInfo;
         objgxpl_getrecordsetdataprovider.AV14RuntimeParameters = aP2_RuntimeParameters;
         objgxpl_getrecordsetdataprovider.AV13Recordset = new Sdtgxpl_Recordset(context) ;
         objgxpl_getrecordsetdataprovider.context.SetSubmitInitialConfig(context);
         objgxpl_getrecordsetdataprovider.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_getrecordsetdataprovider);
         aP3_Recordset=this.AV13Recordset;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_getrecordsetdataprovider)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Runtime values are merged into the provider's declared parameters. A non-empty ErrDsc
         // marks a failed substitution and skips every later step.
         new GXplorer.Services.gxpl_substituteparametervalues(context ).execute(  AV8DataproviderInfo.gxTpr_Parameters,  AV14RuntimeParameters, true, out  AV18ParamSubstituted, out  AV20ErrDsc) ;
         if ( StringUtil.StrCmp(AV20ErrDsc, "") == 0 )
         {
            AV11FoundInCache = false ;
            // GXt_char1 is a temporary that carries the key through the out parameter and back
            // into AV12Key.
            GXt_char1 = AV12Key;
            // The key depends on both the provider name and the substituted values, so the same
            // provider run with different values gets a separate cache entry.
            new GXplorer.Services.gxpl_recordsetdataproviderkey(context ).execute(  AV8DataproviderInfo.gxTpr_Name,  AV18ParamSubstituted, out  GXt_char1) ;
            AV12Key = GXt_char1;
            if ( AV16UseCache )
            {
               // An empty string means this session has no entry for the key, so the provider will
               // be run.
               AV15SerializedRecordset = AV17WebSession.Get(AV12Key);
               if ( StringUtil.StrCmp(AV15SerializedRecordset, "") != 0 )
               {
                  AV13Recordset.FromJSonString(AV15SerializedRecordset);
                  AV11FoundInCache = true ;
               }
            }
            if ( ! AV11FoundInCache )
            {
               // Runs the provider with the substituted parameters and gets its output as a
               // structured collection.
               AV19SDTStructCol = AV9DPAccess.executedataprovider(AV8DataproviderInfo,  AV18ParamSubstituted);
               GXt_Sdtgxpl_Recordset2 = AV13Recordset;
               // Flattening turns the structured result into the recordset's rows. The temporary
               // is needed because the result comes back through an out parameter.
               new GXplorer.Services.gxpl_flattengenericsdt(context ).execute(  AV19SDTStructCol, out  GXt_Sdtgxpl_Recordset2) ;
               AV13Recordset = GXt_Sdtgxpl_Recordset2;
               // Field names are updated after flattening, so the cached JSON already holds the
               // final names and a cache hit needs no renaming.
               new GXplorer.Services.gxpl_updaterecordsetfieldnames(context ).execute(  AV8DataproviderInfo.gxTpr_Fields, ref  AV13Recordset) ;
               if ( AV16UseCache )
               {
                  // Only a freshly built recordset is written, so a cache hit is never written
                  // back.
                  AV15SerializedRecordset = AV13Recordset.ToJSonString(false);
                  AV17WebSession.Set(AV12Key, AV15SerializedRecordset);
               }
            }
         }
         else
         {
            // On this path the recordset holds only the error text and no rows.
            AV13Recordset.gxTpr_Errdsc = AV20ErrDsc;
         }
         this.cleanup();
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

      public override void initialize( )
      {
         AV18ParamSubstituted = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
         AV20ErrDsc = "";
         AV12Key = "";
         GXt_char1 = "";
         AV15SerializedRecordset = "";
         AV17WebSession = context.GetSession();
         AV19SDTStructCol = new Sdtgxpl_SDTStructCol(context);
         AV9DPAccess = new GXplorer.Services.Sdtgxpl_DPAccess(context);
         GXt_Sdtgxpl_Recordset2 = new Sdtgxpl_Recordset(context);
         context.Gx_err = 0;
      }

      private string AV20ErrDsc ;
      private string AV12Key ;
      private string GXt_char1 ;
      private string AV15SerializedRecordset ;
      private bool AV16UseCache ;
      private bool AV11FoundInCache ;
      private IGxSession AV17WebSession ;
      private Sdtgxpl_DPAccess AV9DPAccess ;
      private Sdtgxpl_Recordset aP3_Recordset ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
      private IGxCollection AV14RuntimeParameters ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
      private IGxCollection AV18ParamSubstituted ;
      private Sdtgxpl_DataproviderInfo AV8DataproviderInfo ;
      private Sdtgxpl_SDTStructCol AV19SDTStructCol ;
      private Sdtgxpl_Recordset AV13Recordset ;
      private Sdtgxpl_Recordset GXt_Sdtgxpl_Recordset2 ;
   }

}
