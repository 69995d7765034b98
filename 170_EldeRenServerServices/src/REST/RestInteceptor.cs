/*
 * Gatekeeper that runs on each REST request before the service operation. While the business layer
 * is not started it answers 403 Forbidden. On a secure server it requires HTTP Basic credentials,
 * logs the user in, checks a permission derived from the request path and attaches a principal to
 * the message. Rejected requests get a 401 that carries a Basic challenge for the configured
 * realm. PrincipalAuthorizationPolicy carries that principal into WCF's security context.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Policy;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Xml;
using Jalnora.Common.Tracing;
using Elderen.EnterpriseLibrary.Security;
using NormeTra.Common;
using EldeRen.Server.Contracts.Security;
using Microsoft.ServiceModel.Web;
using System.IdentityModel.Claims;
using System.Security.Principal;
using System.Text;
using System.Net;
using System.Web;

namespace EldeRen.Server.Services.REST
{
    public class RESTRequestInterceptor : RequestInterceptor
    {
        const string ERROR_HTML_SOURCE = "<html><HEAD><TITLE>{0}</TITLE></HEAD><BODY><H1>Error processing request</H1><P>{0}</P></BODY></html>";
        readonly string m_Realm;

        public RESTRequestInterceptor(string realm) : base(false)
        {
            m_Realm = realm;
        }

        protected string Realm { get { return m_Realm; } }

        public override void ProcessRequest(ref RequestContext requestContext)
        {
            if (!BLManager.IsBLStarted)
            {
                GenerateErrorResponse(requestContext, HttpStatusCode.Forbidden, BLManager.BLError);
                // Clearing the context after replying keeps the already answered request from
                // going on to the service operation.
                requestContext = null;
                return;
            }

            TraceManager.Debug(string.Format("REST request:{0}", requestContext.RequestMessage.Headers.To));
            // On a server that is not secure, requests pass through untouched and no security
            // context is attached.
            if (GXServicesHelper.SecureServer)
            {
                string[] creds = ExtractCredentials(requestContext.RequestMessage);
                // Login is tried only when two credential parts were extracted, and authorization
                // only after a successful login; each later step relies on the earlier one having
                // passed.
                if (creds.Length > 1 && Jalnora.Common.GAMInterop.GAMInterop.Login(creds[0], creds[1]) &&
                    AuthorizeUser(requestContext.RequestMessage, creds[0]))
                {
                    InitializeSecurityContext(requestContext.RequestMessage, creds[0]);
                }
                else
                {
                    Message reply = Message.CreateMessage(MessageVersion.None, null);
                    HttpResponseMessageProperty httpResponse = new HttpResponseMessageProperty();
                    httpResponse.StatusCode = HttpStatusCode.Unauthorized;
                    // The challenge header makes clients prompt for, or resend, Basic credentials
                    // for this realm.
                    httpResponse.Headers.Add("WWW-Authenticate", string.Format("Basic realm=\"{0}\"", Realm));
                    reply.Properties[HttpResponseMessageProperty.Name] = httpResponse;
                    requestContext.Reply(reply);
                    requestContext = null;
                }
            }
        }

        /// <summary>
        /// Chooses the permission from the second path segment. For "/app/kb.svc/My%20KB/objects"
        /// the segments are app, kb.svc, My%20KB and objects, so the permission becomes "My KB|"
        /// followed by the view permission. Any other service requires the server application's
        /// publish permission.
        /// </summary>
        private bool AuthorizeUser(Message message, string username)
        {
            Uri uri = message.Headers.To;
            string[] uriSegments = uri.AbsolutePath.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
            string requestType = uriSegments[1].ToLower();

            // The principal has no roles, so the check depends only on the user name and the
            // permission string.
            GenericPrincipal principal = new GenericPrincipal(new GenericIdentity(username), new string[] { });

            //KB Request
            string permissionString;
            if (requestType == "kb.svc")
            {
                permissionString = HttpUtility.UrlDecode(uriSegments[2]) + "|" + GXPermissions.KnowledgeBaseView;
            }
            else //Server Services 
            {
                permissionString = GXResources.ServerAppName + "|" + GXPermissions.ServerPublishKnowledgeBase;
            }

            return EnterpriseLibrary.Instance.Authorize(principal, permissionString);

        }
        /// <summary>
        /// Wraps the user in a policy so operations see it as the caller; an existing security
        /// property is reused so its other settings are kept.
        /// </summary>
        private void InitializeSecurityContext(Message request, string username)
        {
            GenericPrincipal principal = new GenericPrincipal(new GenericIdentity(username), new string[] { });
            List<IAuthorizationPolicy> policies = new List<IAuthorizationPolicy> { new PrincipalAuthorizationPolicy(principal) };
            ServiceSecurityContext securityContext = new ServiceSecurityContext(policies.AsReadOnly());

            if (request.Properties.Security != null)
            {
                request.Properties.Security.ServiceSecurityContext = securityContext;
            }
            else
            {
                request.Properties.Security = new SecurityMessageProperty { ServiceSecurityContext = securityContext };
            }
        }


        private string[] ExtractCredentials(Message requestMessage)
        {
            var httpRequest = (HttpRequestMessageProperty)requestMessage.Properties[HttpRequestMessageProperty.Name];
            var authorization = httpRequest.Headers["Authorization"];

            if (!string.IsNullOrEmpty(authorization) && authorization.StartsWith("Basic"))
            {
                // Skips the six characters of "Basic " and decodes the Base64 payload as
                // ISO-8859-1 text.
                string stringcred = authorization.Substring(6).Trim();
                Encoding encoding = Encoding.GetEncoding("iso-8859-1");
                string credentials = encoding.GetString(Convert.FromBase64String(stringcred));
                // Only the first ':' separates user from password, so a password may contain ':';
                // an empty user or password yields fewer than two parts and the login is never
                // attempted.
                int separator = credentials.IndexOf(':');
                string[] credentialsArray = (separator > 0 && separator < credentials.Length - 1)
                    ? new string[] { credentials.Substring(0, separator), credentials.Substring(separator + 1) }
                    : new string[] { };
                return credentialsArray;
            }

            // A missing or non-Basic header gives an empty array, which the caller treats as
            // failed credentials and answers with 401.
            return new string[] { };
        }


        /// <summary>
        /// Sends an HTML error page with the given status. The text is placed into the template and
        /// parsed as XML, so it must be well-formed there; a parse or send failure is traced as
        /// fatal and rethrown.
        /// </summary>
        public void GenerateErrorResponse(RequestContext context,
                                          HttpStatusCode statusCode,
                                          string errorMessage)
        {
            try
            {
                XmlDocument errorDocument = new XmlDocument();
                errorDocument.LoadXml(string.Format(ERROR_HTML_SOURCE, errorMessage));
                Message errorMessageResponse = Message.CreateMessage(MessageVersion.None, "action", errorDocument);
                HttpResponseMessageProperty errorResponseMessageProperty = new HttpResponseMessageProperty();
                errorResponseMessageProperty.StatusCode = statusCode;
                errorResponseMessageProperty.StatusDescription = errorMessage;
                errorResponseMessageProperty.Headers[HttpResponseHeader.ContentType] = "text/html";
                errorMessageResponse.Properties[HttpResponseMessageProperty.Name] = errorResponseMessageProperty;
                // The reply must complete within five seconds or the send fails.
                context.Reply(errorMessageResponse, TimeSpan.FromSeconds(5));
            }
            catch (Exception ex)
            {
                TraceManager.Fatal("Error generating error response", ex);
                throw;
            }
        }

    }

    /// <summary>
    /// Authorization policy that presents a fixed principal to WCF. It contributes a name claim and
    /// stores the identity and the principal under the "Identities" and "Principal" keys of the
    /// evaluation context.
    /// </summary>
    class PrincipalAuthorizationPolicy : IAuthorizationPolicy
    {
        readonly IPrincipal m_User;
        /// <summary>
        /// A new GUID gives each policy instance a distinct id.
        /// </summary>
        readonly string m_Id = Guid.NewGuid().ToString();

        public PrincipalAuthorizationPolicy(IPrincipal user)
        {
            m_User = user;
        }

        public ClaimSet Issuer { get { return ClaimSet.System; } }

        public string Id { get { return m_Id; } }

        public bool Evaluate(EvaluationContext evaluationContext, ref object state)
        {
            evaluationContext.AddClaimSet(
                this,
                new DefaultClaimSet(
                    Claim.CreateNameClaim(m_User.Identity.Name)
                )
            );
            evaluationContext.Properties["Identities"] = new List<IIdentity> { m_User.Identity };
            evaluationContext.Properties["Principal"] = m_User;
            // Returning true signals that evaluation is complete and need not be repeated.
            return true;
        }
    }
}
