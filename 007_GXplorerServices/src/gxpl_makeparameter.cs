/*
 * Builds a single, non-collection parameter object from a name, a type and a value string, and
 * uses the name as its description too. executePrivate fills a newly created object. The entry
 * points hand it back through out or as a return value, and executeSubmit does the same on a
 * thread-pool instance.
 */
namespace GXplorer.Services {
   using System;
   using GeneXus.Utils;
   using GeneXus.Resources;
   using GeneXus.Procedure;
   using GeneXus.Application;
   using GeneXus.Data.NTier;
   public class gxpl_makeparameter : GXProcedure
   {
      /// <summary>
      /// Standalone use: it creates its own context and sets IsMain, so cleanup closes that
      /// context's connections.
      /// </summary>
      public gxpl_makeparameter( )
      {
         context = (IGxContext)(new GxContext());
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX") ;
      }

      /// <summary>
      /// It shares the caller's context and leaves the connections open.
      /// </summary>
      public gxpl_makeparameter( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The object created here is replaced inside executePrivate, so the one returned is the
      /// object built there.
      /// </summary>
      public void execute( string aP0_Name ,
                           string aP1_Type ,
                           string aP2_Value ,
                           out Sdtgxpl_Parameter aP3_Parameter )
      {
         this.AV8Name = aP0_Name;
         this.AV9Type = aP1_Type;
         this.AV10Value = aP2_Value;
         this.AV11Parameter = new Sdtgxpl_Parameter(context) ;
         initialize();
         executePrivate();
         aP3_Parameter=this.AV11Parameter;
      }

      public Sdtgxpl_Parameter executeUdp( string aP0_Name ,
                                           string aP1_Type ,
                                           string aP2_Value )
      {
         this.AV8Name = aP0_Name;
         this.AV9Type = aP1_Type;
         this.AV10Value = aP2_Value;
         this.AV11Parameter = new Sdtgxpl_Parameter(context) ;
         initialize();
         executePrivate();
         aP3_Parameter=this.AV11Parameter;
         return AV11Parameter ;
      }

      /// <summary>
      /// The parameter is built on a separate instance from the thread pool, and the call returns
      /// once the work is queued.
      /// </summary>
      public void executeSubmit( string aP0_Name ,
                                 string aP1_Type ,
                                 string aP2_Value ,
                                 out Sdtgxpl_Parameter aP3_Parameter )
      {
         gxpl_makeparameter objgxpl_makeparameter;
         objgxpl_makeparameter = new gxpl_makeparameter();
         objgxpl_makeparameter.AV8Name = aP0_Name;
         objgxpl_makeparameter.AV9Type = aP1_Type;
         objgxpl_makeparameter.AV10Value = aP2_Value;
         objgxpl_makeparameter.AV11Parameter = new Sdtgxpl_Parameter(context) ;
         objgxpl_makeparameter.context.SetSubmitInitialConfig(context);
         objgxpl_makeparameter.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_makeparameter);
         aP3_Parameter=this.AV11Parameter;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_makeparameter)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Creating the object here means every field not set below keeps its default value.
         AV11Parameter = new Sdtgxpl_Parameter(context);
         AV11Parameter.gxTpr_Name = AV8Name;
         // The description copies the name, so name "Year" gives description "Year".
         AV11Parameter.gxTpr_Description = AV8Name;
         // It is always marked as a single value, and the value is stored as a string whatever
         // Type says.
         AV11Parameter.gxTpr_Iscollection = false;
         AV11Parameter.gxTpr_Type = AV9Type;
         AV11Parameter.gxTpr_Value = AV10Value;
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
         context.Gx_err = 0;
      }

      private string AV8Name ;
      private string AV9Type ;
      private string AV10Value ;
      private Sdtgxpl_Parameter aP3_Parameter ;
      private Sdtgxpl_Parameter AV11Parameter ;
   }

}
