/*
 * Streams a saved file from the folder named by the TempImagePath app setting back to the client,
 * given its file name in the name parameter. Names containing a slash, backslash or ".." are
 * ignored, and so is a name with no matching file, leaving the response empty.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace gxchartnetservice
{
	/// <summary>
	/// Summary description for getimage.
	/// </summary>
	public class getimage : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(Request.Params["name"] != null 
				&& Request.Params["name"].IndexOf("\\") < 0 
				&& Request.Params["name"].IndexOf("..") < 0
				&& Request.Params["name"].IndexOf("/") < 0)
				
			{                
					string path = ConfigurationSettings.AppSettings["TempImagePath"];
					// The path is joined by plain concatenation, so the setting must end with a
					// directory separator.
					string filename = path + Request.Params["name"].Trim();
					if(File.Exists(filename))
					Response.WriteFile(filename);
			}
		
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
