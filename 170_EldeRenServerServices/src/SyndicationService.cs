/*
 * Builds an RSS 2.0 feed of the latest revisions of one knowledge base version. The operation
 * checks that the business layer has started and that the caller may view the knowledge base. It
 * then resolves the requested version, falling back to trunk, and turns each of up to MAX_ITEMS
 * revisions into an item whose HTML body lists that revision's actions. Any exception is traced
 * and swallowed, so callers always receive a feed, possibly with no items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.ServiceModel.Web;
using System.ServiceModel;
using System.ServiceModel.Syndication;
using System.ServiceModel.Activation;
using EldeRen.Server.Contracts;
using NormeTra.Common;
using NormeTra.Common.Catalog;
using Jalnora.Common.Security;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Tracing;

namespace EldeRen.Server.Services
{
    /// <summary>
    /// RSS syndication service implementation class
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SyndicationService : ISyndicationService
    {
        /// <summary>
        /// Passed as the revision count to GetLatestRevisions, which limits how many items one feed
        /// can carry.
        /// </summary>
        private const int MAX_ITEMS = 50;

		/// <summary>
        /// Gets the feed for last revisions of a given knowledgebase and version
        /// </summary>
        /// <param name="kbName">Knowledgebase name</param>
        /// <param name="versionName">Version name (can be null for trunk version)</param>
        /// <returns>Rss formatter </returns>
		public Rss20FeedFormatter GetRevisions(string kbName, string versionName)
		{
            // Sets the culture before any formatting, so the per-action timestamps below,
            // formatted with the current culture's DateTimeFormat, use en-US patterns whatever the
            // server's settings are.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            SyndicationFeed result = new SyndicationFeed();
            result.Authors.Add(new SyndicationPerson("http://www.vendor.example"));
            result.Categories.Add(new SyndicationCategory("Teamwork"));
            result.Categories.Add(new SyndicationCategory("EldeRen Server"));
            List<SyndicationItem> items = new List<SyndicationItem>();
			// Everything that can fail is inside this try. An unstarted business layer, a failed
			// permission check or a lookup error is only traced, and the method still returns the
			// feed with whatever items were added before the failure.
			try
			{
                if (!BLManager.IsBLStarted)
                    throw new GxException(BLManager.BLError);

                GXServicesHelper.CheckPermissionsAndAuthenticatedUser(kbName, Jalnora.Common.Security.GXPermissions.KnowledgeBaseView, ServiceSecurityContext.Current);

                TraceManager.Debug("rss requested");
				// On a secure server with RSS switched off, the feed carries only a notice in its
				// description and no items; the finally block still traces completion.
				if(GXServicesHelper.SecureServer && !GXServicesHelper.IsRssEnabled())
				{
					TraceManager.Debug("Cannot create the feed for kb, rss not enabled ");
				    result.Description = new TextSyndicationContent (Resources.Messages.FeedDisabled);					
				    return new Rss20FeedFormatter(result);
				}
                if (!string.IsNullOrEmpty(kbName))
                {
                    int itemCount = 0;
                    // An unknown KB name yields a feed whose description says the KB is not
                    // hosted, with no items.
                    if (!KBCatalogService.ContainsName(kbName))
                        result.Description = new TextSyndicationContent(Resources.Messages.FormatNoHostedKB(kbName));
                    else
                    {
                        KnowledgeBase kb = GXServicesHelper.GetKB(kbName);
                        KBVersion ver = null;
                        if (!string.IsNullOrEmpty(versionName))
                        {
                            // A version name that cannot be resolved is ignored here, which leaves
                            // ver null so that the trunk is used below.
                            try
                            {
                                ver = KBVersion.Get(kb, versionName);
                            }
                            catch
                            { }
                        }
                        if (ver == null) ver = KBVersion.GetTrunk(kb);
                        string title = string.Format("Knowledge Base: '{0}' Version: '{1}'", kb.Name, ver.Name);
                        result.Title = new TextSyndicationContent(title);
                        result.Categories.Add(new SyndicationCategory(kb.Name));
                        result.Categories.Add(new SyndicationCategory(ver.Name));
                        result.Description = new TextSyndicationContent(string.Format(Resources.Messages.FeedDescription, kb.Name, ver.Name));
                        foreach (KBVersionRevision rev in KBVersionRevision.GetLatestRevisions(ver.ModelVersion,MAX_ITEMS))
                        {
                            SyndicationItem item = new SyndicationItem();
                            string versionType = "";
                            // Only non-trunk versions add a version note to each item's header;
                            // for trunk this placeholder stays empty.
                            if (!ver.IsTrunk)
                                versionType = string.Format(Resources.Messages.NoTrunk, HttpUtility.HtmlEncode(ver.Name));
                            // The comment is HTML-encoded because it is spliced into the HTML
                            // body; the NoComments resource text is inserted as it is.
                            string comment = rev.Comment;
                            if (string.IsNullOrEmpty(comment))
                                comment = Resources.Messages.NoComments;
                            else
                                comment = HttpUtility.HtmlEncode(comment);
                            StringBuilder content = new StringBuilder(string.Format(Resources.Messages.ContentHeader, comment, versionType));
                            item.Authors.Add(new SyndicationPerson(rev.RevisionUser.Name));
                            string title1 = rev.Comment;
                            // Keeps titles at 100 characters: a 150-character comment becomes its
                            // first 97 characters plus "...", exactly 100. The title is plain-text
                            // content, so it is not encoded.
                            if (title1 != null && title1.Length > 100)
                                title1 = title1.Substring(0, 97) + "...";
                            else
                            {
                                if ((string.IsNullOrEmpty(title1)))
                                    title1 = Resources.Messages.NoTitle;
                            }
                            item.Title= SyndicationContent.CreatePlaintextContent(title1);
                            item.LastUpdatedTime = rev.Timestamp;
                            item.PublishDate = rev.Timestamp;
                            // The revision Guid gives each item a stable id, so feed readers can
                            // recognise the same revision across requests.
                            item.Id = rev.Guid.ToString();
                            
                            foreach (KBRevisionActionData actionData in GXServicesHelper.GetActionsData(rev, kb, ver))
                            {
                                content.AppendFormat("<li>{0} {1}. {2}",
                                    HttpUtility.HtmlEncode(actionData.ObjectType),
                                    HttpUtility.HtmlEncode(actionData.ObjectName),
                                    HttpUtility.HtmlEncode(actionData.Operation));
                                // DateTime.MinValue marks an action without a timestamp, and the "
                                // on ..." suffix is then left out.
                                if (actionData.Timestamp != DateTime.MinValue)
                                    content.AppendFormat(" on {0}",
                                        actionData.Timestamp.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat));

                                content.Append("</li>");
                            }
                             // The footer shows the revision time converted to the server's local
                             // zone, as a long date and a long time.
                             content.AppendFormat(Resources.Messages.ContentFooter,
                                                  HttpUtility.HtmlEncode(rev.RevisionUser.Name),
										          rev.Timestamp.ToLocalTime().ToLongDateString(),
                                                  rev.Timestamp.ToLocalTime().ToLongTimeString());
							item.Content = SyndicationContent.CreateHtmlContent(content.ToString());
                            items.Add(item);
                            itemCount += 1;
                        }

                    }

                }
			}
            catch (Exception ex)
            {
                TraceManager.Error("Error creating the feed for " + kbName, ex);
            }
            finally
			{
				TraceManager.Debug("rss finished");
			}
            // Items are attached after the try, so a loop interrupted by an exception still
            // publishes the items built before it.
            result.Items = items;
			return new Rss20FeedFormatter(result);			
		}
    }
 }
