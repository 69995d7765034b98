/*
 * Wraps an error message in a single Result XML element. An empty message gives OK="True" with no
 * content. Any other message gives OK="False" with the message in a Dsc child. execute and
 * executeUdp store the message, reset AV8XML to an empty string, call initialize and
 * executePrivate, and then read the XML back from AV8XML.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Utils;
namespace GXplorer.Services
{
	public class gxpl_errortoxml : GXProcedure
	{
		public gxpl_errortoxml( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		public gxpl_errortoxml( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_Gx_emsg ,
							out string aP1_XML )
		{
			this.Gx_emsg = aP0_Gx_emsg;
			this.AV8XML = "" ;
			initialize();
			executePrivate();
			aP1_XML=this.AV8XML;
		}

		public string executeUdp( string aP0_Gx_emsg )
		{
			this.Gx_emsg = aP0_Gx_emsg;
			this.AV8XML = "" ;
			initialize();
			executePrivate();
			aP1_XML=this.AV8XML;
			return AV8XML ;
		}

		public void executeSubmit( string aP0_Gx_emsg ,
								  out string aP1_XML )
		{
			gxpl_errortoxml objgxpl_errortoxml;
			objgxpl_errortoxml = new gxpl_errortoxml();
			objgxpl_errortoxml.Gx_emsg = aP0_Gx_emsg;
			objgxpl_errortoxml.AV8XML = "" ;
			objgxpl_errortoxml.context.SetSubmitInitialConfig(context);
			objgxpl_errortoxml.initialize();
			// executePrivate runs on a thread-pool thread for the new instance. Any exception
			// there is written to the event log by executePrivateCatch and does not reach the
			// caller.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_errortoxml);
			aP1_XML=this.AV8XML;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_errortoxml)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			AV8XML = "";
			// AV9AnyError is true whenever StringUtil.StrCmp finds the message different from the
			// empty string. That flag selects both the OK attribute and whether a Dsc element is
			// written.
			AV9AnyError = (bool)(GeneXus.Utils.StringUtil.StrCmp(Gx_emsg, "")!=0);
			AV8XML = AV8XML + "<Result OK=\"" + (AV9AnyError ? "False" : "True") + "\">" ;
			if ( AV9AnyError )
			{
				// The message is XML-escaped before concatenation, so characters such as
				// < or & are written as entities.
				AV8XML = AV8XML + "<Dsc>" + System.Security.SecurityElement.Escape(Gx_emsg) + "</Dsc>" ;
			}
			// The closing tag is appended on both branches, so either path yields one complete
			// Result element.
			AV8XML += "</Result>";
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private string Gx_emsg ;
		private string AV8XML ;
		private bool AV9AnyError ;
		private string aP1_XML ;
	}

}
