/*
 * Hands a target directory path and an application name to GAM.API.brivotor, which is looked up by
 * name and run with this procedure's context. execute stores both arguments, clears the error
 * code, forwards them and then cleans up, while executeSubmit passes them to a queued COM object
 * instead.
 */
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GAM.API
{
	public class dp_importgamdata : GXProcedure
	{
		public dp_importgamdata( )
		{
            // Without a caller's context, this instance creates and owns its own, so cleanup
            // closes that context's connections.
            context = new GeneXus.Application.GxContext();
            GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		public dp_importgamdata(  GeneXus.Application.IGxContext context )
		{
			this.context = context;
			// A borrowed context is left open on cleanup.
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( string aP0_TargetDirPath ,
							 string aP1_AppName )
		{
			this.AV2TargetDirPath = aP0_TargetDirPath;
			this.AV3AppName = aP1_AppName;
			initialize();
			executePrivate();
		}

		public void executeSubmit( string aP0_TargetDirPath ,
								   string aP1_AppName )
		{
			IbrivotorQC job = null;
			try
			{
				Object __tmp;
				__tmp = System.Runtime.InteropServices.Marshal.BindToMoniker("new:GAM.API.brivotorQC");
				// The queue moniker records the call for later delivery; the finally block
				// releases the proxy even if execute throws.
				job = (IbrivotorQC)System.Runtime.InteropServices.Marshal.BindToMoniker("queue:/new:GAM.API.brivotorQC");
				job.execute(aP0_TargetDirPath, aP1_AppName);
				return  ;
			}
			finally
			{
				if (job != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(job);
			}
		}

		private void executePrivate( )
		{
			args = new Object[] {this.AV2TargetDirPath,this.AV3AppName};
			// The import class is resolved by name at run time, so a rename of
			// GAM.API.brivotor only fails here, when the call is made.
			GeneXus.Metadata.ClassLoader.Execute("brivotor", "GAM.API.brivotor", new Object[] {context}, "execute", args);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			// Clears any error code left in a context that may be shared with the caller.
			context.Gx_err = 0;
		}

		private string AV2TargetDirPath ;
		private string AV3AppName ;
		private IGxDataStore dsDefault ;
		private Object[] args ;
	}

}
