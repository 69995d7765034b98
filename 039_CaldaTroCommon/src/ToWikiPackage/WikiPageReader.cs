/*
 * Extends the base WikiPage reader so that each page it deserializes is passed to
 * WikiPageDeserialized subscribers before being returned; Read is the typed entry point.
 */
using System.Xml.Serialization;
using Jalnora.Common;
using System.Xml.Schema;
using CaldaTro.Common.Wiki;
 
namespace CaldaTro.Common.ToWikiPackage {
    internal class WikiPageReader : WikiPageSerializer.BaseReader
    {
        protected override CaldaTro.Common.Wiki.WikiPage Read2_WikiPage(bool isNullable, bool checkType) {
            CaldaTro.Common.Wiki.WikiPage ev = base.Read2_WikiPage(isNullable, checkType);
            // Copying the event to a local keeps the null check and the call on the same delegate.
            WikiPageDeserializedHandler handler = this.WikiPageDeserialized;
            if (handler != null) {
                handler(ev);
            }
            return ev;
        }
            
        internal CaldaTro.Common.Wiki.WikiPage Read() { return ((CaldaTro.Common.Wiki.WikiPage)(Read3_WikiPage()));}

        public event WikiPageDeserializedHandler WikiPageDeserialized;
    }
}
