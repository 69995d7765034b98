/*
 * Holds an RSS item's fields as strings keyed by lowercase name, with title, link and description
 * read back as read-only properties over that map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Jalnora.Utils.Rss
{
    [Serializable]
    public class RssItem
    {
        public RssItem()
	    {
            _attributes = new Dictionary<string, string>();
        }

        public string Title
        {
            get { return GetValue("title"); }
        }

        public string Link
        {
            get { return GetValue("link"); }
        }

        public string Description
        {
            get { return GetValue("description"); }
        }

        [Browsable(false)]
        public Dictionary<string, string> Attributes
        {
            get { return _attributes; }
        }

        [Browsable(false)]
        public string this[string key]
        {
            get { return GetValue(key); }
        }

        public void SetAttribute(string name, string val)
        {
            // Keys are lowercased and values trimmed; the first value set for a name wins and
            // later ones are ignored, and a null val throws on Trim.
            string key = name.ToLower();
            if (!Attributes.ContainsKey(key))
            {
                Attributes.Add(key, val.Trim());
            }
        }
        
        protected string GetValue(string name)
        {
            // Lookups are case-sensitive, so the indexer finds values only under lowercase keys;
            // an absent key yields null.
            if (!_attributes.ContainsKey(name))
            {
                return null;
            }
            return _attributes[name];
        }

        private Dictionary<string, string> _attributes;
    }
}
