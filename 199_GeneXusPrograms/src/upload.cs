/*
 * Accepts an HTTP file upload, rejects files whose extension is on a blocked list, saves the first
 * posted file under the temporary media path and answers with JSON giving the original name and
 * the saved path. ProcessRequest strips the extension's leading dot, checks it with
 * IsBlockedExtension, then builds the target name from the temp directory, the bare file name and
 * the extension.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class upload : System.Web.IHttpHandler {

		public bool IsReusable {
			get { return false; }
		}

		private static readonly string[] BlockedExtensions = { "asp", "aspx", "asax", "ascx", "ashx", "asmx", "axd", "cer", "cshtml", "vbhtml", "dll", "exe", "bat", "cmd", "com", "ps1", "vbs", "php", "jsp", "shtml", "stm", "svc", "soap", "rem", "master", "msi", "scr", "hta" };

		private static bool IsBlockedExtension(string sExtension) {
			// Normalizes before matching, so "ASPX." becomes "aspx" and is blocked.
			return Array.IndexOf(BlockedExtensions, sExtension.Trim().TrimEnd('.').ToLowerInvariant()) >= 0;
		}

		public void ProcessRequest (HttpContext context) {
			string sTempDir = GeneXus.Configuration.Preferences.getTMP_MEDIA_PATH();
			// Matches two trailing backslashes and drops one of them.
			if (sTempDir.EndsWith("\\\\"))
			{
				sTempDir = sTempDir.Substring(0, sTempDir.Length - 1);
			}
			if (context.Request.Files.Count > 0)
			{
				try
				{
					// Only the first posted file is handled; any others are ignored.
					HttpPostedFile postedFile = context.Request.Files[0];
					string sFileName = postedFile.FileName;
					string sExtension = System.IO.Path.GetExtension(sFileName);
					if (sExtension.StartsWith("."))
					{
						sExtension = sExtension.Substring(1);
					}
					if (IsBlockedExtension(sExtension))
					{
						throw new Exception("File type not allowed");
					}
					string sPrefix = System.IO.Path.GetFileNameWithoutExtension(sFileName);
					
					string sTempFileName = FileUtil.getTempFileName(sTempDir, sPrefix, sExtension);
					postedFile.SaveAs(sTempFileName);
					string jsonResponse = Newtonsoft.Json.JsonConvert.SerializeObject(new { name = sFileName, file = sTempFileName });
					context.Response.Write(jsonResponse);
				}
				catch (Exception ex)
				{
					// Failures still return status 200, so clients must detect the marker prefix
					// in the body.
					context.Response.StatusCode=200;
					context.Response.Write("#ERROR512#" + ex.Message);
				}
				
			}
		}
	}
}
