/*
 * Runs a GAM data export for one repository and application into a target directory by passing the
 * three arguments on to another procedure, either in process or through a COM queued component.
 * execute stores the arguments in fields, resets the error code through initialize, then runs
 * executePrivate, which packs the fields into an argument array, invokes the loaded procedure with
 * the shared context and calls cleanup.
 */
namespace GAM.API {
   using GeneXus.Procedure;
   /// <summary>
   /// Thin wrapper. The export logic lives in prirorio_exportgamdata, loaded by name at run time, so
   /// this class only carries the arguments and the context.
   /// </summary>
   public class dp_exportgamdata : GXProcedure   {
		private int AV3RepId ;
		private string AV2TargetDir ;
		private string AV4AppNameToExport ;
		private GeneXus.Data.IGxDataStore dsDefault;
		object[] args;
		/// <summary>
		/// Standalone use: builds its own context and data stores, so IsMain is true and cleanup
		/// later closes this context's connections.
		/// </summary>
		public dp_exportgamdata()
		{
			context = new GeneXus.Application.GxContext();
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		/// <summary>
		/// Nested use: shares the caller's context, so IsMain is false and the caller keeps
		/// ownership of the connections.
		/// </summary>
		public dp_exportgamdata( GeneXus.Application.IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release ()
		{
		}

      public void execute( string aP0_TargetDir ,
                           int aP1_RepId ,
                           string aP2_AppNameToExport )
      {
         this.AV2TargetDir = aP0_TargetDir;
         this.AV3RepId = aP1_RepId;
         this.AV4AppNameToExport = aP2_AppNameToExport;
         initialize();
         executePrivate();
      }

      public void executeSubmit( string aP0_TargetDir ,
                                 int aP1_RepId ,
                                 string aP2_AppNameToExport )
      {
		  Iadp_exportgamdataQC queuedProcedure = null;
		  try
		  {
			 object boundProcedure = System.Runtime.InteropServices.Marshal.BindToMoniker("new:GAM.API.prirorio_exportgamdataQC");
			 // The queue moniker hands the call to a COM queued component, so nothing comes back
			 // to this method from the export.
			 queuedProcedure = (Iadp_exportgamdataQC)System.Runtime.InteropServices.Marshal.BindToMoniker("queue:/" + "new:GAM.API.prirorio_exportgamdataQC");
			 queuedProcedure.execute(aP0_TargetDir, aP1_RepId, aP2_AppNameToExport);
		  }
		  finally
		  {
			 if (queuedProcedure != null)
			 {
				// Freed in finally so the COM reference is released even when binding or the call
				// throws.
				System.Runtime.InteropServices.Marshal.ReleaseComObject(queuedProcedure);
			 }
		  }
      }

      void executePrivate( )
      {
         args = new object[] {AV2TargetDir,AV3RepId,AV4AppNameToExport} ;
         GeneXus.Metadata.ClassLoader.Execute("prirorio_exportgamdata", "GAM.API.prirorio_exportgamdata", new object[] {context}, "execute", args);
         cleanup();
      }

	  public override void cleanup()
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors()
      {
      }

      public override void initialize( )
      {
      // Cleared before every run so an error code left by an earlier call on the same context is
      // not reported for this one.
      context.Gx_err = 0;
      }
	}

}
