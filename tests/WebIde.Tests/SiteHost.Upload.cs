/*
 * Sends a multipart POST through the ASP.NET runtime in process and returns the response body as a
 * string. PostFile wraps the page, query and one file in a MultipartRequest and lets
 * HttpRuntime.ProcessRequest write the response into a StringWriter. MultipartRequest supplies the
 * POST verb, the content headers and the whole body already loaded in memory.
 */
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace WebIde.Tests
{
	public partial class SiteHost
	{
		/// <summary>The site's answer to POST PAGE?QUERY with one file (NAME, TEXT) as a multipart form, as the upload control sends it: its body.</summary>
		public string PostFile(string page, string query, string name, string text)
		{
			var writer = new StringWriter();
			HttpRuntime.ProcessRequest(new MultipartRequest(page, query, writer, name, text));
			return writer.ToString();
		}

		sealed class MultipartRequest : SimpleWorkerRequest
		{
			const string Boundary = "----webide-tests";
			readonly byte[] body;

			public MultipartRequest(string page, string query, TextWriter output, string name, string text)
				: base(page, query, output)
			{
				// The body is the opening boundary, the part headers for the form field Filedata,
				// a blank line, the text, and then the closing boundary with its trailing "--".
				body = Encoding.UTF8.GetBytes("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"Filedata\"; filename=\"" + name
					+ "\"\r\nContent-Type: application/octet-stream\r\n\r\n" + text + "\r\n--" + Boundary + "--\r\n");
			}

			public override string GetHttpVerbName() { return "POST"; }

			public override string GetKnownRequestHeader(int index)
			{
				// The Content-Type header has to carry the same boundary string the body uses, or
				// the form parser cannot find the part.
				if (index == HeaderContentType) return "multipart/form-data; boundary=" + Boundary;
				// The length is counted in UTF-8 bytes, not characters, so a text "é" adds 2 to
				// it.
				if (index == HeaderContentLength) return body.Length.ToString();
				return base.GetKnownRequestHeader(index);
			}

			public override byte[] GetPreloadedEntityBody() { return body; }
			/// <summary>
			/// Because the whole body is reported as preloaded, the runtime reads it from
			/// GetPreloadedEntityBody and does not ask for more.
			/// </summary>
			public override bool IsEntireEntityBodyIsPreloaded() { return true; }
		}
	}
}
