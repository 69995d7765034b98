/*
 * Sends a prepared HttpWebRequest and turns the outcome into a success flag, with a diagnostic
 * string returned through the ref parameter. The server signals success with an empty body. Any
 * non-empty body becomes the diagnostic, and exceptions are traced and turned into text by
 * GetMessage.
 */
using System;
using System.IO;
using System.Net;
using Jalnora.Common.Tracing;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
    internal class HttpRequestHelper
    {
        internal static bool SendHTTPRequest(HttpWebRequest request, ref string diag)
        {
            bool success = false;
            string responseBody = "";
            HttpWebResponse response = null;
            try
            {
                // diag is cleared first, so a successful call never leaves an earlier message
                // behind.
                diag = "";
                response = request.GetResponse() as HttpWebResponse;
                var respStream = new StreamReader(response.GetResponseStream());
                responseBody = respStream.ReadToEnd();
                // For example, a reply body of "already exists" makes the call return false with
                // that text in diag.
                success = string.IsNullOrEmpty(responseBody);
                if (!success)
                {
                    diag = responseBody;
                }
            }
            catch (Exception ex)
            {
                // Only the scheme, host and path are traced, because GetLeftPart(UriPartial.Path)
                // drops the query string.
                TraceManager.Error("Could not get response from: " + request.Address.GetLeftPart(UriPartial.Path), ex);
                diag = GetMessage(responseBody, ex);
                success = false;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
            }
            return success;
        }

        private static string GetMessage(string responseBody, Exception ex)
        {
            if (!string.IsNullOrEmpty(responseBody))
            {
                responseBody += "\n";
            }
            // Joins any body already read and the exception message with a newline. With an empty
            // body, only the message is returned.
            return responseBody += ex.Message;
        }

    }
}
