/*
 * Moves a collection of ErrorSDT items between the caller and the web session, where it is kept as
 * JSON under the key "GAMError". The mode string picks the action. "get" fills the passed
 * collection from the session and then deletes the key, so a stored list is read only once. "set"
 * serializes the collection into the session, "rem" only deletes the key, and any other mode
 * changes nothing. initialize must run before executePrivate because it fetches the session object
 * that all three branches use.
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
	public class gamwebsessionerrorapi : GXProcedure
	{
		public gamwebsessionerrorapi( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamwebsessionerrorapi( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public new void release( )
		{
		}

		public void execute( string aP0_WSMode ,
		                     ref IGxCollection aP1_Errors )
		{
			this.AV12WSMode = aP0_WSMode;
			// For the modes get and set the collection must not be null, since executePrivate
			// calls methods on it. It is handed back through the ref parameter afterward.
			this.AV14Errors = aP1_Errors;
			initialize();
			executePrivate();
			aP1_Errors=this.AV14Errors;
		}

		public IGxCollection executeUdp( string aP0_WSMode )
		{
			// Reuses the collection from an earlier call on this instance, or else creates an
			// empty ErrorSDT collection, so the get branch always has a non-null target.
			aP1_Errors = aP1_Errors ?? new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2Udb") ;
			execute(aP0_WSMode, ref aP1_Errors);
			return AV14Errors ;
		}

		public void executeSubmit( string aP0_WSMode ,
		                           ref IGxCollection aP1_Errors )
		{
			gamwebsessionerrorapi objgamwebsessionerrorapi;
			objgamwebsessionerrorapi = new gamwebsessionerrorapi();
			objgamwebsessionerrorapi.AV12WSMode = aP0_WSMode;
			objgamwebsessionerrorapi.AV14Errors = aP1_Errors;
			objgamwebsessionerrorapi.context.SetSubmitInitialConfig(context);
			objgamwebsessionerrorapi.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamwebsessionerrorapi);
			aP1_Errors=this.AV14Errors;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamwebsessionerrorapi)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			if ( ( StringUtil.StrCmp(AV12WSMode, "get") == 0 ) )
			{
				AV14Errors.FromJSonString( AV8WebSession.Get("GAMError"));
				AV8WebSession.Remove("GAMError");
			}
			else if ( ( StringUtil.StrCmp(AV12WSMode, "set") == 0 ) )
			{
				AV8WebSession.Set("GAMError", AV14Errors.ToJSonString(false));
			}
			else if ( ( StringUtil.StrCmp(AV12WSMode, "rem") == 0 ) )
			{
				AV8WebSession.Remove("GAMError");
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
			AV8WebSession = context.GetSession();
			context.Gx_err = 0;
		}

		private string AV12WSMode ;
		private IGxSession AV8WebSession ;
		private IGxCollection aP1_Errors ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV14Errors ;
	}

}
