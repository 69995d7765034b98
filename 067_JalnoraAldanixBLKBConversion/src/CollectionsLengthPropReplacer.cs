/*
 * Rewrites &x.Length and &x.Count on collections known from the assignment pass to &id.Count,
 * choosing the identifier of the nearest recorded assignment. After the text pass, it declares
 * each identifier as a collection variable. Both maps must be set through the properties before
 * Replace runs, since neither getter creates a map.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CaldaTro.Common;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Aldanix.BL.KBConversion
{
    internal class CollectionsLengthPropReplacer : TextReplacer
    {
        private Dictionary<string, Dictionary<string, string>> m_Collections;
        private Dictionary<string, List<KeyValuePair<string, int>>> m_CollectionsAssign;

        private static Regex s_Regex = new Regex(@"&(?<var>(\w+))\.(length|count)", RegexOptions.IgnoreCase);
        public Dictionary<string, Dictionary<string, string>> Collections
        {
            get
            {
                return m_Collections;
            }
            set
            {
                m_Collections = value;
            }
        }
        public Dictionary<string, List<KeyValuePair<string, int>>> CollectionsAssignInfo
        {
            get
            {
                return m_CollectionsAssign;
            }
            set
            {
                m_CollectionsAssign = value;
            }
        }

        /// <summary>
        /// Runs the base text pass first. Then, for every identifier of every collection, it
        /// removes any existing declaration of that name and adds it again: Character items as
        /// CHARACTER of length 50, other items under their type name. Each is marked IsCollection.
        /// </summary>
        public override void Replace()
        {
            base.Replace();

            Variable varInfo;

            foreach (Dictionary<string, string> dics in Collections.Values)
            {
                foreach (KeyValuePair<string, string> itemPair in dics)
                {
                    varInfo = VarsHelper.VariablesPart.GetVariable(itemPair.Value);

                    if (varInfo != null)
                    {
                        //Ya estaba especificada la variable de coleccion porque estaba explícita
                        VarsHelper.VariablesPart.Remove(varInfo);
                    }

                    // Exact, case-sensitive comparison with the item type key as it was first
                    // recorded.
                    if (itemPair.Key == "Character")
                        varInfo = VarsHelper.Add(itemPair.Value, eDBType.CHARACTER, 50, false);
                    else
                        varInfo = VarsHelper.Add(itemPair.Value, itemPair.Key, false);

                    varInfo.IsCollection = true;

                }
            }
        }

        protected override Regex ReplacementRegex { get { return s_Regex; } }

        /// <summary>
        /// Only names present in the collections map are rewritten; the map's comparer makes the
        /// lookup case-insensitive.
        /// </summary>
        protected override bool ProcessMatch(Match match, out string replacement, ref int position)
        {
            replacement = null;

            string var = match.Groups["var"].ToString();

            if (m_Collections.ContainsKey(var))
            {
                //Busca la asignacion en la colección más cercana

                int colPos = -1;
                // Stays as the collection's own name unless a recorded assignment is picked below.
                string colItemIdent = var;

                foreach (KeyValuePair<string, int> pair in m_CollectionsAssign[var])
                {
                    // Example: a match at 100 with assignments at 40 (id A) and 130 (id B). The
                    // starting distance is |-1-100| = 101. Then 40 gives 60 < 101, so A is chosen;
                    // 130 gives 30 < 60, so B is chosen. On ties the earlier entry is kept.
                    if (Math.Abs(colPos - match.Index) > Math.Abs(pair.Value - match.Index))
                    {
                        colItemIdent = pair.Key;
                        colPos = pair.Value;
                    }
                }

                // Length is written as Count too, so &Items.Length becomes &B.Count.
                replacement = string.Format("&{0}.Count", colItemIdent);
                position = match.Index + match.Length;
            }

            return (replacement != null);
        }

    }
}
