/*
 * Reads query-string values of the current WCF web request and turns failed checks into HTTP error
 * responses. Each error helper sets the status code and description, suppresses the body, then
 * throws ArgumentException, so the caller stops at the failing check.
 */
using System;
using System.Net;
using System.ServiceModel.Web;

namespace EldeRen.Server.Services.REST
{
	public class QueryHelper
	{
		public static string GetString(string parmName, string defaultValue, bool isRequired)
		{
			if (WebOperationContext.Current == null)
				throw new InvalidOperationException("WebOperationContext is null");

			string parmValue = WebOperationContext.Current.IncomingRequest.UriTemplateMatch.QueryParameters[parmName];
			// A required value fails when it is null or empty, and SetBadRequest throws, so the
			// return is skipped. An optional value falls back to the default only when it is
			// absent, so "?name=" stays empty.
			if (isRequired && String.IsNullOrEmpty(parmValue))
				SetBadRequest(string.Format("Missing required query parameter \"{0}\"", parmName));
			else if (parmValue == null)
				parmValue = defaultValue;

			return parmValue;
		}

		public static int GetParameterCount()
		{
			return WebOperationContext.Current.IncomingRequest.UriTemplateMatch.QueryParameters.Count;
		}

		public static void SetBadRequest(string description)
		{
			SetException(HttpStatusCode.BadRequest, description);
		}
		
		public static void SetNotFound(string description)
		{
			SetException(HttpStatusCode.NotFound, description);
		}
		
		public static void SetForbidden(string description)
		{
			SetException(HttpStatusCode.Forbidden, description);
		}

		private static void SetException(HttpStatusCode code, string description)
		{
			if (WebOperationContext.Current != null)
			{
				WebOperationContext.Current.OutgoingResponse.StatusDescription = description;
				WebOperationContext.Current.OutgoingResponse.StatusCode = code;
				WebOperationContext.Current.OutgoingResponse.SuppressEntityBody = true;
			}

			// Thrown even without a web context, so these helpers never return normally.
			throw new ArgumentException(description);
		}

	}
}
