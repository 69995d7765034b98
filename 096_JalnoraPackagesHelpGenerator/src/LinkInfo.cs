/*
 * Keeps a link's title and URL. Key gives the lower-cased URL for case-insensitive matching, and
 * GetRelativeUrl rewrites a URL that starts with a base path so that it starts with ".".
 */
using System;

namespace Jalnora.Packages.HelpGenerator
{
    class LinkInfo
    {
        String m_Title;
        String m_Url;

        public LinkInfo(String title, String url)
        {
            this.m_Title = title;
            this.m_Url = url;
        }

        public String Key { get { return this.Url.ToLower(); } }
        public String Title { get { return this.m_Title; } }
        public String Url { get { return this.m_Url; } }

        public String GetRelativeUrl(String basepath)
        {
            String retVal = this.Url;

            if (retVal.IndexOf(basepath) == 0)
            {
                // Replace swaps every occurrence of basepath, not only the prefix; for example,
                // base "C:/h" and URL "C:/h/a.htm" give "./a.htm".
                retVal = retVal.Replace(basepath, ".");
            }

            return retVal;
        }
    }
}
