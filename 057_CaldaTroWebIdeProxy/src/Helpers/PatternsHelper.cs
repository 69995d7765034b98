/*
 * Exposes the pattern definitions known to PatternEngine as GxPatternDefinition records.
 * GetPatterns builds a fresh list on each call. GetPattern scans that list for a matching id.
 * IsPatternType checks a type against a list of lower-cased ids that is cached in a static field
 * on first use.
 */
using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns;

namespace CaldaTro.WebIdeProxy.Helpers
{
    public class PatternsHelper
    {
        /// <summary>
        /// Filled on the first IsPatternType call and shared by all instances; patterns that
        /// PatternEngine gains later are not seen here.
        /// </summary>
        private static List<string> m_patternTypes;
        /// <summary>
        /// Gets all the currently defined patterns
        /// </summary>
        /// <returns>A list of pattern data that can be used locally or serialized to the client</returns>
        public List<GxPatternDefinition> GetPatterns()
        {
            List<GxPatternDefinition> list = new List<GxPatternDefinition>();

            foreach (Jalnora.Packages.Patterns.Definition.PatternDefinition pattern in PatternEngine.Patterns)
            {
                list.Add(GxPatternDefinition.Create(pattern));
            }
            return list;
        }

        /// <summary>
        /// Determines if the type string belongs to a pattern.
        /// </summary>
        /// <param name="type">The type to check for.</param>
        /// <returns></returns>
        public bool IsPatternType(string type)
        {
            if (m_patternTypes == null)
            {
                m_patternTypes = new List<string>();

                foreach (Jalnora.Packages.Patterns.Definition.PatternDefinition pattern in PatternEngine.Patterns)
                {
                    // Both the ids here and the argument below are lower-cased, so the match
                    // ignores case.
                    m_patternTypes.Add(pattern.Id.ToString().ToLower());
                }
            }

            return m_patternTypes.Contains(type.ToLower());
        }

        public GxPatternDefinition GetPattern(string type)
        {
            foreach(GxPatternDefinition p in GetPatterns())
            {
                // Guid is stored lower-cased and compared with ==, so type must be lower-case to
                // match, unlike in IsPatternType. Each call rebuilds the whole list.
                if (p.Guid == type)
                {
                    return p;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Class containing the patter data to be used by the business layer.
    /// </summary>
    public class GxPatternDefinition
    {
        public string Guid { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public string Icon { get; private set; }

        internal static GxPatternDefinition Create(Jalnora.Packages.Patterns.Definition.PatternDefinition pattern)
        {
            GxPatternDefinition record = new GxPatternDefinition();
            record.Guid = pattern.Id.ToString().ToLower();
            record.Name = pattern.Name;
            record.Description = pattern.Description;

            // Backslashes become forward slashes for use as a URL path; a null icon file name
            // gives an empty string.
            record.Icon = (pattern.IconFileName != null ? pattern.IconFileName.Replace("\\", "/") : string.Empty);

            int i = record.Icon.ToLower().IndexOf("binelderen");

            if (i > 0)
            {
                // Keeps the path from binelderen onward; for example, C:/x/binElderen/icons/a.png
                // becomes binElderen/icons/a.png. A path that starts there (i == 0) or lacks it
                // (-1) is left unchanged.
                record.Icon = record.Icon.Substring(i);
            }
            return record;
        }
    }
}
