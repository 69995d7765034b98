using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The URL of the icon of an object type (or of a node the tree shows with a type's icon): the theme's
	/// image named by the type's GUID, as the tree loaders take their other icons.
	/// </summary>
	public class geticonurl : GXProcedure
	{
		public geticonurl( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		public geticonurl( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_type ,
		                     out string aP1_url )
		{
			this.AV8type = aP0_type;
			this.AV9url = "";
			initialize();
			executePrivate();
			aP1_url=this.AV9url;
		}

		public string executeUdp( string aP0_type )
		{
			execute(aP0_type, out aP1_url);
			return AV9url ;
		}

		void executePrivate( )
		{
			AV9url = context.convertURL( context.GetImagePath( StringUtil.Lower( StringUtil.Trim( AV8type)), "", context.GetTheme( )));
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
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV8type ;
		private string AV9url ;
		private string aP1_url ;
	}

}
