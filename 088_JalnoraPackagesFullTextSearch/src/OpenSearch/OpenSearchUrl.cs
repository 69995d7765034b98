/*
 * Plain value holding an OpenSearch Url element's type, template and method attributes.
 */
using System;

namespace Jalnora.Packages.FullTextSearch.OpenSearch
{
	public struct OpenSearchUrl
	{
		public string Type;
		public string Template;
		public string Method;

		public OpenSearchUrl(string type, string template, string method)
		{
			Type = type;
			Template = template;
			Method = method;
		}
	}
}
