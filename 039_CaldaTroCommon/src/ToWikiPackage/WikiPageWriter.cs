/*
 * Exposes the base writer's top-level WikiPage output through a typed Write method, which starts
 * the document and writes one page.
 */
using System.Xml.Serialization;
using Jalnora.Common;
using System.Xml.Schema;
using CaldaTro.Common.Wiki; 


namespace CaldaTro.Common.ToWikiPackage {
    internal class WikiPageWriter : WikiPageSerializer.BaseWriter
    {    

        internal void Write(CaldaTro.Common.Wiki.WikiPage value) {
            Write3_WikiPage(value);
        }
    }
   
}
