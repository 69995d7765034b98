/*
 * Maps an output format name to a Content-Type header value with a UTF-8 charset. The name is
 * upper-cased before it is compared with HTML, XML and JSON. Anything else, including an empty
 * format, falls back to text/plain. Callers get the result through execute or executeUdp, and
 * executePrivate calls cleanup at the end.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Xml.Serialization;
namespace GXplorer.Services {
public class gxpl_getcontenttype : GXProcedure
{
	public gxpl_getcontenttype( )
	{
		context = new GxContext( ) ;
		DataStoreUtil.LoadDataStores(context);
		IsMain = true;
		context.SetDefaultTheme("GeneXusX");
	}

	public gxpl_getcontenttype( IGxContext context )
	{
		this.context = context;
		IsMain = false;
	}

	public void release( )
	{
	}

	public void execute( string aP0_Format ,
			out string aP1_ContentType )
	{
		this.AV10Format = aP0_Format;
		this.AV11ContentType = "" ;
		initialize();
		executePrivate();
		aP1_ContentType=this.AV11ContentType;
	}

	public string executeUdp( string aP0_Format )
	{
		execute(aP0_Format, out aP1_ContentType);
		return AV11ContentType ;
	}

	/// <summary>
	/// Queues the work on the thread pool and returns without waiting for it.
	/// </summary>
	public void executeSubmit( string aP0_Format ,
			out string aP1_ContentType )
	{
		gxpl_getcontenttype objgxpl_getcontenttype;
		objgxpl_getcontenttype = new gxpl_getcontenttype();
		objgxpl_getcontenttype.AV10Format = aP0_Format;
		objgxpl_getcontenttype.AV11ContentType = "" ;
		objgxpl_getcontenttype.context.SetSubmitInitialConfig(context);
		objgxpl_getcontenttype.initialize();
		System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_getcontenttype );
		aP1_ContentType=this.AV11ContentType;
	}

	private void executePrivateCatch( object stateInfo )
	{
		try
		{
			((gxpl_getcontenttype)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
		}
	}

	void executePrivate( )
	{
		// Example: "json" upper-cases to "JSON" and yields "application/json; charset=utf-8",
		// while "csv" falls through to "text/plain; charset=utf-8".
		if ( StringUtil.StrCmp(StringUtil.Upper( AV10Format), "HTML") == 0 )
		{
			AV12FmtAux = "text/html";
		}
		else if ( StringUtil.StrCmp(StringUtil.Upper( AV10Format), "XML") == 0 )
		{
			AV12FmtAux = "text/xml";
		}
		else if ( StringUtil.StrCmp(StringUtil.Upper( AV10Format), "JSON") == 0 )
		{
			AV12FmtAux = "application/json";
		}
		else
		{
			AV12FmtAux = "text/plain";
		}
		// The chosen type is trimmed before the charset suffix is appended, so no space comes
		// before the semicolon.
		AV11ContentType = StringUtil.Trim( AV12FmtAux) + "; charset=utf-8";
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
		AV12FmtAux = "";
		context.Gx_err = 0;
	}

	private string AV10Format ;
	private string AV11ContentType ;
	private string AV12FmtAux ;
	private string aP1_ContentType ;
}

}
