using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Tells whether the program runs inside a web application, that is, serving an HTTP request
	/// whose URL, cookies and folders the callers may then read.
	/// </summary>
	public class gamiswebapplication : GXProcedure
	{
		public gamiswebapplication( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		public gamiswebapplication( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out bool aP0_IsWebApplication )
		{
			this.AV8IsWebApplication = false ;
			initialize();
			executePrivate();
			aP0_IsWebApplication=this.AV8IsWebApplication;
		}

		public bool executeUdp( )
		{
			execute(out aP0_IsWebApplication);
			return AV8IsWebApplication ;
		}

		void executePrivate( )
		{
			AV8IsWebApplication = HttpContext.Current != null;
			cleanup();
		}

		public override void cleanup()
		{
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV8IsWebApplication = false ;
			context.Gx_err = 0;
		}

		private bool AV8IsWebApplication ;
		private bool aP0_IsWebApplication ;
	}

}
