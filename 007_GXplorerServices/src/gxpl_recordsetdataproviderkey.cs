/*
 * Builds a text key for a data provider call by appending the JSON form of its parameter list to
 * the provider name. The same name with parameters that serialize the same way gives the same key,
 * and a change to any serialized parameter changes the key. execute returns the key through an out
 * parameter, while executeUdp returns it directly.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
	public class gxpl_recordsetdataproviderkey : GXProcedure
	{
		public gxpl_recordsetdataproviderkey( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// Uses the caller's context, so cleanup leaves its connections open.
		/// </summary>
		public gxpl_recordsetdataproviderkey( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_DPName ,
							 IGxCollection aP1_Parameters ,
							 out string aP2_Key )
		{
			this.AV8DPName = aP0_DPName;
			this.AV10Parameters = aP1_Parameters;
			// The key starts empty and is filled in by executePrivate.
			this.AV9Key = "" ;
			initialize();
			executePrivate();
			aP2_Key=this.AV9Key;
		}

		public string executeUdp( string aP0_DPName ,
								  IGxCollection aP1_Parameters )
		{
			this.AV8DPName = aP0_DPName;
			this.AV10Parameters = aP1_Parameters;
			this.AV9Key = "" ;
			initialize();
			executePrivate();
			aP2_Key=this.AV9Key;
			return AV9Key ;
		}

		public void executeSubmit( string aP0_DPName ,
								   IGxCollection aP1_Parameters ,
								   out string aP2_Key )
		{
			gxpl_recordsetdataproviderkey objgxpl_recordsetdataproviderkey;
			objgxpl_recordsetdataproviderkey = new gxpl_recordsetdataproviderkey();
			objgxpl_recordsetdataproviderkey.AV8DPName = aP0_DPName;
			objgxpl_recordsetdataproviderkey.AV10Parameters = aP1_Parameters;
			objgxpl_recordsetdataproviderkey.AV9Key = "" ;
			objgxpl_recordsetdataproviderkey.context.SetSubmitInitialConfig(context);
			objgxpl_recordsetdataproviderkey.initialize();
			// Runs a separate instance on a thread-pool thread; an exception there is written to
			// the event log instead of reaching the caller.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_recordsetdataproviderkey);
			aP2_Key=this.AV9Key;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxpl_recordsetdataproviderkey)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// No separator is placed between the name and the JSON, so the key is the name
			// followed directly by the serialized collection.
			AV9Key = AV8DPName + AV10Parameters.ToJSonString(false);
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
			context.Gx_err = 0;
		}

		private string AV8DPName ;
		private string AV9Key ;
		private string aP2_Key ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
		private IGxCollection AV10Parameters ;
	}

}
