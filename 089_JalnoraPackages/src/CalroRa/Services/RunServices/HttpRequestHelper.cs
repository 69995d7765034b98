/*
 * Sends a prepared web request, reads its whole response body into diag, and reports the outcome
 * as a bool; failures are traced and turned into a diag message instead of being thrown.
 */
using System;
using System.Net;
using Jalnora.Common.Tracing;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
	internal class HttpRequestHelper
	{
		internal static bool SendHTTPRequest(HttpWebRequest request, ref string diag)
		{
			bool diagNotEmpty = false;
			string responseBody = "";
			HttpWebResponse response = null;

			try
			{
				diag = "";
				response = request.GetResponse() as HttpWebResponse;

				System.IO.StreamReader responseStream = new System.IO.StreamReader(response.GetResponseStream());
				responseBody = responseStream.ReadToEnd();

				// True only when the body is empty; any returned text is put in diag and the call
				// returns false.
				diagNotEmpty = String.IsNullOrEmpty(responseBody);
				if (!diagNotEmpty)
					diag = responseBody;
			}
			catch (Exception ex)
			{
				TraceManager.Error("Could not get response from: " + request.Address.GetLeftPart(UriPartial.Path), ex);
				diag = GetMessage(responseBody, ex);
				diagNotEmpty = false;
			}
			finally
			{
				if (response != null)
					response.Close();
			}

			return diagNotEmpty;
		}

		private static string GetMessage(string responseBody, Exception ex)
		{
			if (!String.IsNullOrEmpty(responseBody))
				responseBody += "\n";
			return responseBody += ex.Message;
		}
	}
}
