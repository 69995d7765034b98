/*
 * Finds a knowledge base by name in a catalog. When one matches, it writes the KB's location, and
 * the requested version id if that KB lists it, into a new UI context, which setuicontext then
 * stores. The name match ignores case and surrounding spaces and stops at the first hit, and the
 * version is looked up only for a nonzero id. execute runs in the caller's thread and copies the
 * ref arguments back. executeSubmit queues a separate instance on the thread pool and sends any
 * exception to the event log.
 */
using System;
using System.Drawing.Printing;
using System.Threading;
using System.Xml.Serialization;
using Jalnora.Architecture.BL.Framework.Topology;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class setkbincontext : GXProcedure
   {
      /// <summary>
      /// Stand-alone use: creates and owns a new context, loads its data stores and sets IsMain, so
      /// cleanup closes the connections.
      /// </summary>
      public setkbincontext( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      /// <summary>
      /// Shares the caller's context. IsMain is false, so cleanup leaves the caller's connections
      /// open.
      /// </summary>
      public setkbincontext( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref string aP0_kbName ,
                           ref long aP1_versionId )
      {
         this.AV8kbName = aP0_kbName;
         this.AV14versionId = aP1_versionId;
         initialize();
         executePrivate();
         aP0_kbName=this.AV8kbName;
         aP1_versionId=this.AV14versionId;
      }

      public long executeUdp( ref string aP0_kbName )
      {
         this.AV8kbName = aP0_kbName;
         this.AV14versionId = aP1_versionId;
         initialize();
         executePrivate();
         aP0_kbName=this.AV8kbName;
         aP1_versionId=this.AV14versionId;
         return AV14versionId ;
      }

      public void executeSubmit( ref string aP0_kbName ,
                                 ref long aP1_versionId )
      {
         // The queued work runs on a new instance whose context is seeded from this one, and its
         // search fields are set on that instance.
         setkbincontext objsetkbincontext;
         objsetkbincontext = new setkbincontext();
         objsetkbincontext.AV8kbName = aP0_kbName;
         objsetkbincontext.AV14versionId = aP1_versionId;
         objsetkbincontext.context.SetSubmitInitialConfig(context);
         objsetkbincontext.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objsetkbincontext);
         aP0_kbName=this.AV8kbName;
         aP1_versionId=this.AV14versionId;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((setkbincontext)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         AV13found = false;
         AV16versionFound = false;
         AV19GXV1 = 1;
         // Catalog entries are read one-based, from index 1 through Count. For example, a
         // requested name " MyKB " and a catalog name "mykb" both become "mykb" and match.
         while ( AV19GXV1 <= AV12KBCatalog.gxTpr_Kbcollection.Count )
         {
            AV11Kb = ((SdtKB)AV12KBCatalog.gxTpr_Kbcollection.Item(AV19GXV1));
            if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV8kbName)), StringUtil.Trim( StringUtil.Lower( AV11Kb.gxTpr_Name))) == 0 )
            {
               AV10kblocation = AV11Kb.gxTpr_Location;
               AV13found = true;
               // AV13found is always true at this point, so only a nonzero versionId starts the
               // version search. An id of 0 leaves AV16versionFound false.
               if ( AV13found && AV14versionId != 0 )
               {
                  AV16versionFound = false;
                  AV20GXV2 = 1;
                  while ( AV20GXV2 <= AV11Kb.gxTpr_Allversions.Count )
                  {
                     GxKBVersion = ((SdtGxKbVersion)AV11Kb.gxTpr_Allversions.Item(AV20GXV2));
                     if ( GxKBVersion.gxTpr_Id == AV14versionId )
                     {
                        AV16versionFound = true;
                        if (true) break;
                     }
                     AV20GXV2 = (int)(AV20GXV2+1);
                  }
               }
               // Stops after the first name match, whether or not the version was found.
               if (true) break;
            }
            AV19GXV1 = (int)(AV19GXV1+1);
         }
         // If no KB matches, nothing is written to the UI context or the session. If a KB matches
         // but does not list the version (for example, versionId 7 missing from Allversions), only
         // the location is set and Currentversionid keeps its initial value.
         if ( AV13found )
         {
            AV9UIContext.gxTpr_Currentkblocation = AV10kblocation;
            if ( AV16versionFound )
            {
               AV9UIContext.gxTpr_Currentversionid = AV14versionId;
            }
            new setuicontext(context ).execute(  AV9UIContext) ;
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

      public override void initialize( )
      {
         AV12KBCatalog = new SdtKBCatalog(context);
         AV11Kb = new SdtKB(context);
         AV10kblocation = "";
         GxKBVersion = new SdtGxKbVersion(context);
         AV9UIContext = new SdtUIContext(context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      protected void CloseOpenCursors( )
      {
      }

      private int AV19GXV1 ;
      private int AV20GXV2 ;
      private long AV14versionId ;
      private string AV8kbName ;
      private string aP0_kbName ;
      private long aP1_versionId ;
      private string AV10kblocation ;
      private bool AV13found ;
      private bool AV16versionFound ;
      private SdtUIContext AV9UIContext ;
      private SdtKB AV11Kb ;
      private SdtGxKbVersion GxKBVersion ;
      private SdtKBCatalog AV12KBCatalog ;
   }

}
