/*
 * Serves the revisions of one knowledge base version as an RSS 2.0 feed over HTTP GET, with both
 * names passed as query parameters.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Syndication;
using System.ServiceModel.Web;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Collections;

namespace EldeRen.Server.Contracts
{
	[ServiceContract]
	public interface ISyndicationService
	{
		[OperationContract]
		[WebGet(UriTemplate = "revisions?kb={kbName}&version={versionName}", ResponseFormat = WebMessageFormat.Xml)]
		Rss20FeedFormatter GetRevisions(string kbName, string versionName);
	}
}
