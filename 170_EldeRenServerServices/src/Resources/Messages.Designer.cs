namespace EldeRen.Server.Services.Resources {
    using Jalnora.Common.Localization;
    
    
    public static class Messages {
        
        private static Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    Jalnora.Common.Localization.CachingResourceManager temp = new Jalnora.Common.Localization.CachingResourceManager("EldeRen.Server.Services.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///  &lt;0&gt; added to catalog
        /// </summary>
        public static string AddCatalogOK {
            get {
                return ResourceManager.GetString("AddCatalogOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt; added to catalog.
        /// </summary>
        public static string FormatAddCatalogOK(object arg0) {
            return FormatAddCatalogOK((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt; added to catalog.
        /// </summary>
        public static string FormatAddCatalogOK(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, AddCatalogOK, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  Adding to catalog GXServer of KB &lt;0&gt;
        /// </summary>
        public static string AddingToCatalog {
            get {
                return ResourceManager.GetString("AddingToCatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Could not preview changes in &lt;1&gt; since &lt;0&gt;
        /// </summary>
        public static string CheckoutFailed {
            get {
                return ResourceManager.GetString("CheckoutFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Could not preview changes in &lt;1&gt; since &lt;0&gt;.
        /// </summary>
        public static string FormatCheckoutFailed(object arg0, object arg1) {
            return FormatCheckoutFailed((System.IFormatProvider)Culture, arg0, arg1);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Could not preview changes in &lt;1&gt; since &lt;0&gt;.
        /// </summary>
        public static string FormatCheckoutFailed(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, CheckoutFailed, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        ///  &lt;0&gt; connection OK
        /// </summary>
        public static string ConnectionOK {
            get {
                return ResourceManager.GetString("ConnectionOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt; connection OK.
        /// </summary>
        public static string FormatConnectionOK(object arg0) {
            return FormatConnectionOK((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt; connection OK.
        /// </summary>
        public static string FormatConnectionOK(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ConnectionOK, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  &lt;0&gt; (&lt;2&gt; - &lt;1&gt;)
        /// </summary>
        public static string ContentFooter {
            get {
                return ResourceManager.GetString("ContentFooter", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt; (&lt;2&gt; - &lt;1&gt;).
        /// </summary>
        public static string FormatContentFooter(object arg0, object arg1, object arg2) {
            return FormatContentFooter((System.IFormatProvider)Culture, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt; (&lt;2&gt; - &lt;1&gt;).
        /// </summary>
        public static string FormatContentFooter(System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, ContentFooter, new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        ///  &lt;0&gt;, &lt;1&gt;
        /// </summary>
        public static string ContentHeader {
            get {
                return ResourceManager.GetString("ContentHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt;, &lt;1&gt;.
        /// </summary>
        public static string FormatContentHeader(object arg0, object arg1) {
            return FormatContentHeader((System.IFormatProvider)Culture, arg0, arg1);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt;, &lt;1&gt;.
        /// </summary>
        public static string FormatContentHeader(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, ContentHeader, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        ///  Looks up a localized string similar to
        ///&lt;1&gt;[&lt;2&gt; &lt;3&gt;]
        ///&lt;0&gt;
        ///.
        /// </summary>
        public static string ContentLine {
            get {
                return ResourceManager.GetString("ContentLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to
        ///&lt;1&gt;[&lt;2&gt; &lt;3&gt;]
        ///&lt;0&gt;
        ///.
        /// </summary>
        public static string FormatContentLine(object arg0, object arg1, object arg2, object arg3, object arg4, object arg5) {
            return FormatContentLine((System.IFormatProvider)Culture, arg0, arg1, arg2, arg3, arg4, arg5);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to
        ///&lt;1&gt;[&lt;2&gt; &lt;3&gt;]
        ///&lt;0&gt;
        ///.
        /// </summary>
        public static string FormatContentLine(System.IFormatProvider provider, object arg0, object arg1, object arg2, object arg3, object arg4, object arg5) {
            return string.Format(provider, ContentLine, new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5});
        }
        
        /// <summary>
        ///  &lt;1&gt; from &lt;0&gt; committed:
        /// </summary>
        public static string FeedDescription {
            get {
                return ResourceManager.GetString("FeedDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;1&gt; from &lt;0&gt; committed:.
        /// </summary>
        public static string FormatFeedDescription(object arg0, object arg1) {
            return FormatFeedDescription((System.IFormatProvider)Culture, arg0, arg1);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;1&gt; from &lt;0&gt; committed:.
        /// </summary>
        public static string FormatFeedDescription(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, FeedDescription, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        ///  Feeds not available. &lt;0&gt;
        /// </summary>
        public static string FeedError {
            get {
                return ResourceManager.GetString("FeedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Feeds not available. &lt;0&gt;.
        /// </summary>
        public static string FormatFeedError(object arg0) {
            return FormatFeedError((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Feeds not available. &lt;0&gt;.
        /// </summary>
        public static string FormatFeedError(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, FeedError, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///Another version of the version &lt;0&gt; exists at &lt;1&gt;.
        ///.
        /// </summary>
        public static string FrozenVersion {
            get {
                return ResourceManager.GetString("FrozenVersion", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///Another version of the version &lt;0&gt; exists at &lt;1&gt;.
        ///.
        /// </summary>
        public static string FormatFrozenVersion(object arg0, object arg1) {
            return FormatFrozenVersion((System.IFormatProvider)Culture, arg0, arg1);
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///Another version of the version &lt;0&gt; exists at &lt;1&gt;.
        ///.
        /// </summary>
        public static string FormatFrozenVersion(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, FrozenVersion, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        ///  Invalid error code &lt;0&gt;
        /// </summary>
        public static string InvalidErrorCode {
            get {
                return ResourceManager.GetString("InvalidErrorCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Invalid error code &lt;0&gt;.
        /// </summary>
        public static string FormatInvalidErrorCode(object arg0) {
            return FormatInvalidErrorCode((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Invalid error code &lt;0&gt;.
        /// </summary>
        public static string FormatInvalidErrorCode(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, InvalidErrorCode, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  &lt;0&gt; is not a KnowledgeBase
        /// </summary>
        public static string InvalidKB {
            get {
                return ResourceManager.GetString("InvalidKB", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt; is not a KnowledgeBase.
        /// </summary>
        public static string FormatInvalidKB(object arg0) {
            return FormatInvalidKB((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt; is not a KnowledgeBase.
        /// </summary>
        public static string FormatInvalidKB(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, InvalidKB, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  &lt;0&gt; Successfully created
        /// </summary>
        public static string KBCreated {
            get {
                return ResourceManager.GetString("KBCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt; Successfully created.
        /// </summary>
        public static string FormatKBCreated(object arg0) {
            return FormatKBCreated((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt; Successfully created.
        /// </summary>
        public static string FormatKBCreated(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, KBCreated, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  &lt;0&gt; KnowledgeBase hosted:
        ///&lt;1&gt;
        /// </summary>
        public static string KBHosted {
            get {
                return ResourceManager.GetString("KBHosted", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt; KnowledgeBase hosted:
        ///&lt;1&gt;.
        /// </summary>
        public static string FormatKBHosted(object arg0) {
            return FormatKBHosted((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt; KnowledgeBase hosted:
        ///&lt;1&gt;.
        /// </summary>
        public static string FormatKBHosted(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, KBHosted, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///KnowledgeBase does not have comments.
        ///.
        /// </summary>
        public static string NoComments {
            get {
                return ResourceManager.GetString("NoComments", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///There are no hosted KnowledgeBases.
        ///.
        /// </summary>
        public static string NoHostedKB {
            get {
                return ResourceManager.GetString("NoHostedKB", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///There are no hosted KnowledgeBases.
        ///.
        /// </summary>
        public static string FormatNoHostedKB(object arg0) {
            return FormatNoHostedKB((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///There are no hosted KnowledgeBases.
        ///.
        /// </summary>
        public static string FormatNoHostedKB(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, NoHostedKB, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  &lt;0&gt; You don&apos;t have permission to add to catalog
        /// </summary>
        public static string NoPermissionOnCatalog {
            get {
                return ResourceManager.GetString("NoPermissionOnCatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt; You don&apos;t have permission to add to catalog.
        /// </summary>
        public static string FormatNoPermissionOnCatalog(object arg0) {
            return FormatNoPermissionOnCatalog((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt; You don&apos;t have permission to add to catalog.
        /// </summary>
        public static string FormatNoPermissionOnCatalog(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, NoPermissionOnCatalog, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  You don&apos;t have permission over DB &lt;1&gt;
        /// </summary>
        public static string NoPermissionsOnDB {
            get {
                return ResourceManager.GetString("NoPermissionsOnDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to You don&apos;t have permission over DB &lt;1&gt;.
        /// </summary>
        public static string FormatNoPermissionsOnDB(object arg0, object arg1) {
            return FormatNoPermissionsOnDB((System.IFormatProvider)Culture, arg0, arg1);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to You don&apos;t have permission over DB &lt;1&gt;.
        /// </summary>
        public static string FormatNoPermissionsOnDB(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, NoPermissionsOnDB, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///KnowledgeBase has no version called &apos;PROTO&apos;. The KnowledgeBase will be hosted considering &apos;PROTO&apos; as demote version.
        ///.
        /// </summary>
        public static string NoPrototypeFound {
            get {
                return ResourceManager.GetString("NoPrototypeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Not available
        /// </summary>
        public static string NotAvailable {
            get {
                return ResourceManager.GetString("NotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///  There is no title for this KB
        /// </summary>
        public static string NoTitle {
            get {
                return ResourceManager.GetString("NoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///  KnowledgeBase hosted, but don&apos;t have a trunk
        /// </summary>
        public static string NoTrunk {
            get {
                return ResourceManager.GetString("NoTrunk", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to KnowledgeBase hosted, but don&apos;t have a trunk.
        /// </summary>
        public static string FormatNoTrunk(object arg0) {
            return FormatNoTrunk((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to KnowledgeBase hosted, but don&apos;t have a trunk.
        /// </summary>
        public static string FormatNoTrunk(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, NoTrunk, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  Not a valid request
        /// </summary>
        public static string NotValidRequest {
            get {
                return ResourceManager.GetString("NotValidRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Out of time while waiting for &lt;0&gt; &lt;1&gt;
        /// </summary>
        public static string OutOfTime {
            get {
                return ResourceManager.GetString("OutOfTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Out of time while waiting for &lt;0&gt; &lt;1&gt;.
        /// </summary>
        public static string FormatOutOfTime(object arg0, object arg1) {
            return FormatOutOfTime((System.IFormatProvider)Culture, arg0, arg1);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Out of time while waiting for &lt;0&gt; &lt;1&gt;.
        /// </summary>
        public static string FormatOutOfTime(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, OutOfTime, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        ///  Checkout succeeded
        /// </summary>
        public static string CheckoutSucceeded {
            get {
                return ResourceManager.GetString("CheckoutSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Comments: &lt;0&gt;
        /// </summary>
        public static string Comments {
            get {
                return ResourceManager.GetString("Comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Comments: &lt;0&gt;.
        /// </summary>
        public static string FormatComments(object arg0) {
            return FormatComments((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Comments: &lt;0&gt;.
        /// </summary>
        public static string FormatComments(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, Comments, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  Commit succeeded
        /// </summary>
        public static string CommitSucceeded {
            get {
                return ResourceManager.GetString("CommitSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Commit to version &lt;0&gt; of KnowledgeBase &lt;2&gt; sent by user &lt;1&gt;
        /// </summary>
        public static string CommitToVersionOfKBSentBy {
            get {
                return ResourceManager.GetString("CommitToVersionOfKBSentBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Commit to version &lt;0&gt; of KnowledgeBase &lt;2&gt; sent by user &lt;1&gt;.
        /// </summary>
        public static string FormatCommitToVersionOfKBSentBy(object arg0, object arg1, object arg2) {
            return FormatCommitToVersionOfKBSentBy((System.IFormatProvider)Culture, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Commit to version &lt;0&gt; of KnowledgeBase &lt;2&gt; sent by user &lt;1&gt;.
        /// </summary>
        public static string FormatCommitToVersionOfKBSentBy(System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, CommitToVersionOfKBSentBy, new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        ///  Creating first revision
        /// </summary>
        public static string CreatingFirstRevision {
            get {
                return ResourceManager.GetString("CreatingFirstRevision", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Error cleaning up &lt;0&gt;
        /// </summary>
        public static string ErrorCleaningUp {
            get {
                return ResourceManager.GetString("ErrorCleaningUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Error cleaning up &lt;0&gt;.
        /// </summary>
        public static string FormatErrorCleaningUp(object arg0) {
            return FormatErrorCleaningUp((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Error cleaning up &lt;0&gt;.
        /// </summary>
        public static string FormatErrorCleaningUp(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ErrorCleaningUp, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  Get revisions succeeded
        /// </summary>
        public static string GetRevisionsSucceeded {
            get {
                return ResourceManager.GetString("GetRevisionsSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///  KnowledgeBase hosted by server with guid: &lt;0&gt;
        /// </summary>
        public static string KBHostedByServer {
            get {
                return ResourceManager.GetString("KBHostedByServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to KnowledgeBase hosted by server with guid: &lt;0&gt;.
        /// </summary>
        public static string FormatKBHostedByServer(object arg0) {
            return FormatKBHostedByServer((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to KnowledgeBase hosted by server with guid: &lt;0&gt;.
        /// </summary>
        public static string FormatKBHostedByServer(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, KBHostedByServer, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  Publish succeeded
        /// </summary>
        public static string PublishSucceeded {
            get {
                return ResourceManager.GetString("PublishSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Requested checkout from Version &lt;1&gt; of KnowledgeBase &lt;2&gt; by user &lt;0&gt;
        /// </summary>
        public static string RequestedCheckoutFromVersionOfKB {
            get {
                return ResourceManager.GetString("RequestedCheckoutFromVersionOfKB", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Requested checkout from Version &lt;1&gt; of KnowledgeBase &lt;2&gt; by user &lt;0&gt;.
        /// </summary>
        public static string FormatRequestedCheckoutFromVersionOfKB(object arg0, object arg1, object arg2) {
            return FormatRequestedCheckoutFromVersionOfKB((System.IFormatProvider)Culture, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Requested checkout from Version &lt;1&gt; of KnowledgeBase &lt;2&gt; by user &lt;0&gt;.
        /// </summary>
        public static string FormatRequestedCheckoutFromVersionOfKB(System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, RequestedCheckoutFromVersionOfKB, new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        ///  Requested publish of KnowledgeBase  &lt;1&gt; by user &lt;0&gt;
        /// </summary>
        public static string RequestedPublishOfKB {
            get {
                return ResourceManager.GetString("RequestedPublishOfKB", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Requested publish of KnowledgeBase  &lt;1&gt; by user &lt;0&gt;.
        /// </summary>
        public static string FormatRequestedPublishOfKB(object arg0, object arg1) {
            return FormatRequestedPublishOfKB((System.IFormatProvider)Culture, arg0, arg1);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Requested publish of KnowledgeBase  &lt;1&gt; by user &lt;0&gt;.
        /// </summary>
        public static string FormatRequestedPublishOfKB(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, RequestedPublishOfKB, new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        ///  Not recoverable error creating KnowledgeBase &lt;0&gt;
        /// </summary>
        public static string UnrecoverableErrorCreatingKB {
            get {
                return ResourceManager.GetString("UnrecoverableErrorCreatingKB", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Not recoverable error creating KnowledgeBase &lt;0&gt;.
        /// </summary>
        public static string FormatUnrecoverableErrorCreatingKB(object arg0) {
            return FormatUnrecoverableErrorCreatingKB((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Not recoverable error creating KnowledgeBase &lt;0&gt;.
        /// </summary>
        public static string FormatUnrecoverableErrorCreatingKB(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, UnrecoverableErrorCreatingKB, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  Update since date requested by user &lt;1&gt;  on version &lt;0&gt; of KnowledgeBase  &lt;3&gt; at &lt;2&gt;.
        /// </summary>
        public static string UpdateSinceDateRequestedByUserOnVersion {
            get {
                return ResourceManager.GetString("UpdateSinceDateRequestedByUserOnVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Update since date requested by user &lt;1&gt;  on version &lt;0&gt; of KnowledgeBase  &lt;3&gt; at &lt;2&gt;.
        /// </summary>
        public static string FormatUpdateSinceDateRequestedByUserOnVersion(object arg0, object arg1, object arg2, object arg3) {
            return FormatUpdateSinceDateRequestedByUserOnVersion((System.IFormatProvider)Culture, arg0, arg1, arg2, arg3);
        }
        
        /// <summary>
        ///  Update since date requested by user &lt;1&gt;  on version &lt;0&gt; of KnowledgeBase  &lt;3&gt; at &lt;2&gt;.
        /// </summary>
        public static string FormatUpdateSinceDateRequestedByUserOnVersion(System.IFormatProvider provider, object arg0, object arg1, object arg2, object arg3) {
            return string.Format(provider, UpdateSinceDateRequestedByUserOnVersion, new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        ///  got lock
        /// </summary>
        public static string GotLock {
            get {
                return ResourceManager.GetString("GotLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///  released lock
        /// </summary>
        public static string ReleasedLock {
            get {
                return ResourceManager.GetString("ReleasedLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///  waiting for lock
        /// </summary>
        public static string Waiting {
            get {
                return ResourceManager.GetString("Waiting", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Update succeeded
        /// </summary>
        public static string UpdateSucceeded {
            get {
                return ResourceManager.GetString("UpdateSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Checkout
        /// </summary>
        public static string CheckOut {
            get {
                return ResourceManager.GetString("CheckOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Commit
        /// </summary>
        public static string Commit {
            get {
                return ResourceManager.GetString("Commit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Update
        /// </summary>
        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Get revisions
        /// </summary>
        public static string GetRevisions {
            get {
                return ResourceManager.GetString("GetRevisions", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Invalid GX
        /// </summary>
        public static string InvalidGX {
            get {
                return ResourceManager.GetString("InvalidGX", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Get versions
        /// </summary>
        public static string GetVersions {
            get {
                return ResourceManager.GetString("GetVersions", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Successful
        /// </summary>
        public static string Done {
            get {
                return ResourceManager.GetString("Done", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Could not commit
        /// </summary>
        public static string CouldNotCommit {
            get {
                return ResourceManager.GetString("CouldNotCommit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Check if exists KnowledgeBase identified by XG ID
        /// </summary>
        public static string CheckKBDescription {
            get {
                return ResourceManager.GetString("CheckKBDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Request changes in a KnowledgeBase identified by an XG ID
        /// </summary>
        public static string CheckoutDescription {
            get {
                return ResourceManager.GetString("CheckoutDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Returns version information on a version of KnowledgeBase identified by its XG ID
        /// </summary>
        public static string CheckVersionDescription {
            get {
                return ResourceManager.GetString("CheckVersionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Upload modified objects to KnowledgeBase identified by its XG ID
        /// </summary>
        public static string CommitDescription {
            get {
                return ResourceManager.GetString("CommitDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Return information on a splice from which revisions are hosted
        /// </summary>
        public static string GetRevisionsDescription {
            get {
                return ResourceManager.GetString("GetRevisionsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Get information about the state of a KnowledgeBase version identified by an XG ID
        /// </summary>
        public static string GetVersionDescription {
            get {
                return ResourceManager.GetString("GetVersionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///  The following object is being edited by &lt;&lt;&lt;1&gt;&gt;:
        ///&lt;&lt;&lt;3&gt;, &lt;2&gt;, &lt;0&gt;&gt;&gt;
        /// </summary>
        public static string LockingMessage {
            get {
                return ResourceManager.GetString("LockingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///  The following object is being edited by &lt;&lt;&lt;1&gt;&gt;:
        ///&lt;&lt;&lt;3&gt;, &lt;2&gt;, &lt;0&gt;&gt;&gt;.
        /// </summary>
        public static string FormatLockingMessage(object arg0, object arg1, object arg2, object arg3) {
            return FormatLockingMessage((System.IFormatProvider)Culture, arg0, arg1, arg2, arg3);
        }
        
        /// <summary>
        ///  The following object is being edited by &lt;&lt;&lt;1&gt;&gt;:
        ///&lt;&lt;&lt;3&gt;, &lt;2&gt;, &lt;0&gt;&gt;&gt;.
        /// </summary>
        public static string FormatLockingMessage(System.IFormatProvider provider, object arg0, object arg1, object arg2, object arg3) {
            return string.Format(provider, LockingMessage, new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        ///  Approve changes in KnowledgeBase identified by the version&apos;s XG ID
        /// </summary>
        public static string PublishDescription {
            get {
                return ResourceManager.GetString("PublishDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Attempt to modify locked object:
        ///&lt;&lt;&lt;0&gt;, &lt;1&gt;, &lt;2&gt;&gt;&gt;
        /// </summary>
        public static string ServerLockingMessage {
            get {
                return ResourceManager.GetString("ServerLockingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Attempt to modify locked object:
        ///&lt;&lt;&lt;0&gt;, &lt;1&gt;, &lt;2&gt;&gt;&gt;.
        /// </summary>
        public static string FormatServerLockingMessage(object arg0, object arg1, object arg2) {
            return FormatServerLockingMessage((System.IFormatProvider)Culture, arg0, arg1, arg2);
        }
        
        /// <summary>
        ///  Attempt to modify locked object:
        ///&lt;&lt;&lt;0&gt;, &lt;1&gt;, &lt;2&gt;&gt;&gt;.
        /// </summary>
        public static string FormatServerLockingMessage(System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, ServerLockingMessage, new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        ///  Download latest changes from version of KnowledgeBase identified by an XG ID
        /// </summary>
        public static string UpdateDescription {
            get {
                return ResourceManager.GetString("UpdateDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Updating checksum
        /// </summary>
        public static string UpdatingChecksum {
            get {
                return ResourceManager.GetString("UpdatingChecksum", resourceCulture);
            }
        }
        
        /// <summary>
        ///  &lt;0&gt;, no objects
        /// </summary>
        public static string ContentHeaderNoObjects {
            get {
                return ResourceManager.GetString("ContentHeaderNoObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt;, no objects.
        /// </summary>
        public static string FormatContentHeaderNoObjects(object arg0) {
            return FormatContentHeaderNoObjects((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to &lt;0&gt;, no objects.
        /// </summary>
        public static string FormatContentHeaderNoObjects(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ContentHeaderNoObjects, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  Feeds disabled
        /// </summary>
        public static string FeedDisabled {
            get {
                return ResourceManager.GetString("FeedDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Successful: Nothing to commit
        /// </summary>
        public static string NothingToCommit {
            get {
                return ResourceManager.GetString("NothingToCommit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Get Object
        /// </summary>
        public static string GetObject {
            get {
                return ResourceManager.GetString("GetObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Changes sent without problems
        /// </summary>
        public static string ChangesSentOK {
            get {
                return ResourceManager.GetString("ChangesSentOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Successful
        /// </summary>
        public static string PreviewSucceeded {
            get {
                return ResourceManager.GetString("PreviewSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Preview since date requested by user &lt;1&gt;  on version &lt;0&gt; of KnowledgeBase &lt;3&gt; at &lt;2&gt;.
        /// </summary>
        public static string PreviewSinceDateRequestedByUserOnVersion {
            get {
                return ResourceManager.GetString("PreviewSinceDateRequestedByUserOnVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Preview since date requested by user &lt;1&gt;  on version &lt;0&gt; of KnowledgeBase &lt;3&gt; at &lt;2&gt;.
        /// </summary>
        public static string FormatPreviewSinceDateRequestedByUserOnVersion(object arg0, object arg1, object arg2, object arg3) {
            return FormatPreviewSinceDateRequestedByUserOnVersion((System.IFormatProvider)Culture, arg0, arg1, arg2, arg3);
        }
        
        /// <summary>
        ///  Preview since date requested by user &lt;1&gt;  on version &lt;0&gt; of KnowledgeBase &lt;3&gt; at &lt;2&gt;.
        /// </summary>
        public static string FormatPreviewSinceDateRequestedByUserOnVersion(System.IFormatProvider provider, object arg0, object arg1, object arg2, object arg3) {
            return string.Format(provider, PreviewSinceDateRequestedByUserOnVersion, new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        ///  Lock failed
        /// </summary>
        public static string FailedLock {
            get {
                return ResourceManager.GetString("FailedLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Fail stealing locks
        /// </summary>
        public static string FailedStealLocks {
            get {
                return ResourceManager.GetString("FailedStealLocks", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Unlock failed
        /// </summary>
        public static string FailedUnlock {
            get {
                return ResourceManager.GetString("FailedUnlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Lock successfully completed
        /// </summary>
        public static string LockCompleted {
            get {
                return ResourceManager.GetString("LockCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Resynchronize successfully completed
        /// </summary>
        public static string ResynchronizeCompleted {
            get {
                return ResourceManager.GetString("ResynchronizeCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Steal locks successfully completed
        /// </summary>
        public static string StealLockCompleted {
            get {
                return ResourceManager.GetString("StealLockCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Unlock successfully completed
        /// </summary>
        public static string UnlockCompleted {
            get {
                return ResourceManager.GetString("UnlockCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Lock
        /// </summary>
        public static string Lock {
            get {
                return ResourceManager.GetString("Lock", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Wrong operation
        /// </summary>
        public static string WrongOperation {
            get {
                return ResourceManager.GetString("WrongOperation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///Probably a checkout into &lt;2&gt; from a different KnowledgeBase. KBID:&lt;0&gt;, ClientInstanceID:&lt;1&gt;&apos;.
        /// </summary>
        public static string CheckValidClientKBFailed {
            get {
                return ResourceManager.GetString("CheckValidClientKBFailed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///Probably a checkout into &lt;2&gt; from a different KnowledgeBase. KBID:&lt;0&gt;, ClientInstanceID:&lt;1&gt;&apos;.
        /// </summary>
        public static string FormatCheckValidClientKBFailed(object arg0, object arg1, object arg2) {
            return FormatCheckValidClientKBFailed((System.IFormatProvider)Culture, arg0, arg1, arg2);
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///Probably a checkout into &lt;2&gt; from a different KnowledgeBase. KBID:&lt;0&gt;, ClientInstanceID:&lt;1&gt;&apos;.
        /// </summary>
        public static string FormatCheckValidClientKBFailed(System.IFormatProvider provider, object arg0, object arg1, object arg2) {
            return string.Format(provider, CheckValidClientKBFailed, new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        ///  Commit number: &lt;0&gt;
        /// </summary>
        public static string CommitNumber {
            get {
                return ResourceManager.GetString("CommitNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Commit number: &lt;0&gt;.
        /// </summary>
        public static string FormatCommitNumber(object arg0) {
            return FormatCommitNumber((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        ///  Commit number: &lt;0&gt;.
        /// </summary>
        public static string FormatCommitNumber(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, CommitNumber, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  A new version was generated:
        ///&lt;0&gt;
        /// </summary>
        public static string NewVersion {
            get {
                return ResourceManager.GetString("NewVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Empty revisions set
        /// </summary>
        public static string EmptyRevisionsSet {
            get {
                return ResourceManager.GetString("EmptyRevisionsSet", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///Cannot find revision from id &apos;&lt;0&gt;&apos;.
        ///.
        /// </summary>
        public static string NonRevisionFromId {
            get {
                return ResourceManager.GetString("NonRevisionFromId", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///Cannot find revision from id &apos;&lt;0&gt;&apos;.
        ///.
        /// </summary>
        public static string FormatNonRevisionFromId(object arg0) {
            return FormatNonRevisionFromId((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///Cannot find revision from id &apos;&lt;0&gt;&apos;.
        ///.
        /// </summary>
        public static string FormatNonRevisionFromId(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, NonRevisionFromId, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///Find no revisions starting from &apos;&lt;0&gt;&apos;.
        ///.
        /// </summary>
        public static string NonRevisionsFrom {
            get {
                return ResourceManager.GetString("NonRevisionsFrom", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///Find no revisions starting from &apos;&lt;0&gt;&apos;.
        ///.
        /// </summary>
        public static string FormatNonRevisionsFrom(object arg0) {
            return FormatNonRevisionsFrom((System.IFormatProvider)Culture, arg0);
        }
        
        /// <summary>
        /// Looks up a localized string similar to
        ///Find no revisions starting from &apos;&lt;0&gt;&apos;.
        ///.
        /// </summary>
        public static string FormatNonRevisionsFrom(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, NonRevisionsFrom, new object[] {
                        arg0});
        }
        
        /// <summary>
        ///  User &lt;0&gt; requested full checkout of KnowledgeBase &lt;1&gt;
        /// </summary>
        public static string RequestFullCheckout {
            get {
                return ResourceManager.GetString("RequestFullCheckout", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to User &lt;0&gt; requested full checkout of KnowledgeBase &lt;1&gt;.
        /// </summary>
        public static string FormatRequestFullCheckout(object arg0, object arg1) {
            return FormatRequestFullCheckout((System.IFormatProvider)Culture, arg0, arg1);
        }
        
        /// <summary>
        ///  Looks up a localized string similar to User &lt;0&gt; requested full checkout of KnowledgeBase &lt;1&gt;.
        /// </summary>
        public static string FormatRequestFullCheckout(System.IFormatProvider provider, object arg0, object arg1) {
            return string.Format(provider, RequestFullCheckout, new object[] {
                        arg0,
                        arg1});
        }
    }
}
