/*
 * A fixed GET request for "/picture" whose response body is captured in memory. Status, headers
 * and file responses are discarded.
 */
using System;
using System.IO;
using System.Web;

namespace Jalnora.Diagram.Tests
{
	/// <summary>
	/// A request of this process whose response body is kept (the web IDE's KB facade writes its pictures to a response).
	/// </summary>
	public sealed class ResponseRecorder : HttpWorkerRequest
	{
		/// <summary>
		/// Holds every byte written through SendResponseFromMemory, in the order written.
		/// </summary>
		public readonly MemoryStream Body = new MemoryStream();
		/// <summary>
		/// The request always looks like a local GET of "/picture" with no query.
		/// </summary>
		public override string GetUriPath() { return "/picture"; }
		public override string GetQueryString() { return string.Empty; }
		public override string GetRawUrl() { return "/picture"; }
		public override string GetHttpVerbName() { return "GET"; }
		public override string GetHttpVersion() { return "HTTP/1.0"; }
		public override string GetRemoteAddress() { return "127.0.0.1"; }
		public override int GetRemotePort() { return 0; }
		public override string GetLocalAddress() { return "127.0.0.1"; }
		public override int GetLocalPort() { return 80; }
		/// <summary>
		/// Status and header calls do nothing, so only the body is recorded.
		/// </summary>
		public override void SendStatus(int statusCode, string statusDescription) { }
		public override void SendKnownResponseHeader(int index, string value) { }
		public override void SendUnknownResponseHeader(string name, string value) { }
		/// <summary>
		/// Copies only the first length bytes of the buffer.
		/// </summary>
		public override void SendResponseFromMemory(byte[] data, int length) { Body.Write(data, 0, length); }
		/// <summary>
		/// Responses sent from files are not recorded in Body.
		/// </summary>
		public override void SendResponseFromFile(string filename, long offset, long length) { }
		public override void SendResponseFromFile(IntPtr handle, long offset, long length) { }
		public override void FlushResponse(bool finalFlush) { }
		public override void EndOfRequest() { }
	}
}
