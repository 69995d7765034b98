/*
 * Hands out XML namespace prefixes "ns0", "ns1" and so on, in the order namespaces are first
 * requested. It remembers each one, so a namespace always gets the same prefix.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.EldeRen.Inspectors.Common
{
    public class NamespaceManager
    {
        private Dictionary<string, string> xmlns;
        private int lastNsNumber;

        public NamespaceManager()
        {
            xmlns = new Dictionary<string, string>();
            lastNsNumber = 0;
        }

        public string GetPrefix(string ns)
        {
            if (xmlns.ContainsKey(ns))
            {
                return xmlns[ns];
            }
            else
            {
                string pfx = "ns" + lastNsNumber.ToString().Trim();
                xmlns[ns] = pfx;
                lastNsNumber++;
                return pfx;
            }
        }

        /// <summary>
        /// Returns the live namespace-to-prefix map, not a copy, so later GetPrefix calls show up
        /// in it.
        /// </summary>
        public Dictionary<string,string> GetUsedNamespaces()
        {
            return xmlns;
        }
    }
}
