/*
 * Evicts the least recently accessed recordset from the static recordset cache. executePrivate
 * gets the entry count from gxpl_staticrecordsetcachesize, reads each entry by 1-based index
 * through gxpl_staticrecordsetcacheitem while tracking the oldest LastAccessed, then removes that
 * index with gxpl_staticrecordsetcacheremove. The same steps run on the caller's thread through
 * execute or on a thread-pool worker through executeSubmit.
 */
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GXplorer.Services {
	public class gxpl_deleteonerecordsetfromcache : GXProcedure {
		public gxpl_deleteonerecordsetfromcache( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		public gxpl_deleteonerecordsetfromcache( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( )
		{
			initialize();
			executePrivate();
		}

		public void executeSubmit( )
		{
			gxpl_deleteonerecordsetfromcache objgxpl_deleteonerecordsetfromcache;
			objgxpl_deleteonerecordsetfromcache = new gxpl_deleteonerecordsetfromcache();
			objgxpl_deleteonerecordsetfromcache.context.SetSubmitInitialConfig(context);
			objgxpl_deleteonerecordsetfromcache.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgxpl_deleteonerecordsetfromcache);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxpl_deleteonerecordsetfromcache)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			GXt_int1 = AV10CacheSize;
			new gxpl_staticrecordsetcachesize(context ).execute( out  GXt_int1) ;
			AV10CacheSize = GXt_int1;
			// The search starts from the current time, so only entries last accessed strictly
			// before now can be chosen.
			AV11MinLastAccessed = DateTimeUtil.Now( context);
			// Zero means no entry chosen; with an empty cache the loop never runs and nothing is
			// removed.
			AV12IndexToDelete = 0 ;
			AV8Index = 1 ;
			while ( AV8Index <= AV10CacheSize )
			{
				GXt_Sdtgxpl_Recordset2 = AV9Recordset;
				new gxpl_staticrecordsetcacheitem(context ).execute(  AV8Index, out  GXt_Sdtgxpl_Recordset2) ;
				AV9Recordset = GXt_Sdtgxpl_Recordset2;
				// The strict comparison keeps the first of equal timestamps: LastAccessed values
				// 10:05, 10:01, 10:01 at indexes 1 to 3 select index 2.
				if ( AV9Recordset.gxTpr_Lastaccessed < AV11MinLastAccessed )
				{
					AV12IndexToDelete = AV8Index ;
					AV11MinLastAccessed = AV9Recordset.gxTpr_Lastaccessed ;
				}
				AV8Index = (int)(AV8Index+1) ;
			}
			if ( AV12IndexToDelete != 0 )
			{
				new gxpl_staticrecordsetcacheremove(context ).execute(  AV12IndexToDelete) ;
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

		public override void initialize( )
		{
			AV11MinLastAccessed = (DateTime)(DateTime.MinValue) ;
			AV9Recordset = new Sdtgxpl_Recordset(context);
			GXt_Sdtgxpl_Recordset2 = new Sdtgxpl_Recordset(context);
			context.Gx_err = 0;
		}

		private int AV10CacheSize ;
		private int GXt_int1 ;
		private int AV12IndexToDelete ;
		private int AV8Index ;
		private DateTime AV11MinLastAccessed ;
		private Sdtgxpl_Recordset AV9Recordset ;
		private Sdtgxpl_Recordset GXt_Sdtgxpl_Recordset2 ;
	}

}
