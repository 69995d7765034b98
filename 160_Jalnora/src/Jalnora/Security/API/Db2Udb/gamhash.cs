/*
 * Computes a SHA-512 hash of an input string through SdtCryptographicHash and returns it with
 * every carriage return and line feed removed. execute returns the result through an out
 * parameter, executeUdp returns it as a value, and executeSubmit queues the work for the thread
 * pool on a new instance. Each path sets the input field, calls initialize to build the hash
 * object, then runs executePrivate, which hashes the string and ends with cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
namespace Jalnora.Security.API.Db2Udb
{
	public class gamhash : GXProcedure
	{
		/// <summary>
		/// Standalone use: this instance owns a fresh context, and IsMain true makes cleanup close
		/// that context's connections.
		/// </summary>
		public gamhash( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested use: the instance shares the caller's context, and IsMain false makes cleanup
		/// leave its connections open.
		/// </summary>
		public gamhash( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public new void release( )
		{
		}

		public void execute( string aP0_String ,
		                     out string aP1_StringHash )
		{
			this.AV8String = aP0_String;
			this.AV9StringHash = "" ;
			initialize();
			executePrivate();
			aP1_StringHash=this.AV9StringHash;
		}

		public string executeUdp( string aP0_String )
		{
			execute(aP0_String, out aP1_StringHash);
			return AV9StringHash ;
		}

		public void executeSubmit( string aP0_String ,
		                           out string aP1_StringHash )
		{
			gamhash objgamhash;
			objgamhash = new gamhash();
			objgamhash.AV8String = aP0_String;
			objgamhash.AV9StringHash = "" ;
			objgamhash.context.SetSubmitInitialConfig(context);
			objgamhash.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamhash);
			aP1_StringHash=this.AV9StringHash;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamhash)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// create replaces the object built in initialize with one set to SHA-512, so
			// initialize must have run first or there is no instance to call create on.
			AV11HashAlg = AV11HashAlg.create("SHA512");
			AV9StringHash = AV11HashAlg.computehash(AV8String);
			AV9StringHash = StringUtil.StringReplace( AV9StringHash, StringUtil.Chr( 13), "");
			AV9StringHash = StringUtil.StringReplace( AV9StringHash, StringUtil.Chr( 10), "");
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
			AV11HashAlg = new SdtCryptographicHash(context);
			context.Gx_err = 0;
		}

		private string AV8String ;
		private string AV9StringHash ;
		private string aP1_StringHash ;
		private SdtCryptographicHash AV11HashAlg ;
	}

}
