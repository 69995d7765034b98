/*
 * Exposes a theme's styles part: its CSS text and a tree of style wrappers built lazily from the
 * part's top-level styles. Path lookups filter the top-level wrappers by kind and then walk down
 * by name. GetChildrenOf returns the children of whatever GetStyle finds.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Parts;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.Common.Objects.Themes;
using Jalnora.Common.Collections;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class SolnoNotylePart : GxKBObjectPart
    {
        ThemeStylesPart m_part;

        List<SolnoNotyle> m_styles;

        GxKBObject m_owner;

        internal SolnoNotylePart(ThemeStylesPart part, GxKBObject owner)
            : base(part)
        {
            m_part = part;
            m_owner = owner;
        }

        public SolnoNotylePart()
            : base(null)
        {
        }

        public string GetCssSource()
        {
            // Each tab in the CSS is replaced by four spaces.
            return this.m_part.GetCssSource().Replace("\t", "    ");
        }

        /// <summary>
        /// The path is lowercased. Its first segment selects "htmlnodes" (non-VeltaZa) or
        /// "classes" (VeltaZa), and any other first segment matches nothing. A two-segment path
        /// returns a synthetic group of that whole set, for example "classes/x" returns every GX
        /// class. Longer paths descend one segment at a time, and if a segment does not match, the
        /// last match is kept.
        /// </summary>
        public SolnoNotyle GetStyle(string fullPath)
        {
            fullPath = fullPath.ToLower();
            List<SolnoNotyle> styles = new List<SolnoNotyle>();
            string[] levels = fullPath.Split('/');
            foreach (SolnoNotyle style in this.Styles)
            {
                if ((levels[0] == "htmlnodes" && style.ClassType != SolnoNotyleType.GxClass) ||
                    (levels[0] == "classes" && style.ClassType == SolnoNotyleType.GxClass))
                {
                    styles.Add(style);
                }
            }
            if (levels.Length == 2)
            {
                return new SolnoNotyle(styles);
            }
            SolnoNotyle style2 = null;
            // For "classes/form/title", "form" is searched among the GX class styles and then
            // "title" among form's children. If "form" is not found, "title" is searched in the
            // top-level set instead. A one-segment path such as "classes" skips this loop and
            // returns null.
            for (int i = 1; i < levels.Length; i++)
            {
                foreach (SolnoNotyle style3 in styles)
                {
                    // Only the style name is lowercased here; the path was lowercased on entry, so
                    // the match ignores case.
                    if (style3.Name.ToLower() == levels[i])
                    {
                        style2 = style3;
                        break;
                    }
                }
                if (style2 != null)
                {
                    styles = style2.Styles;
                }
            }
            return style2;
        }

        public List<SolnoNotyle> GetChildrenOf(string fullPath)
        {
            // Null when GetStyle finds nothing; for a two-segment path this returns the group's
            // list of filtered top-level styles.
            SolnoNotyle style = GetStyle(fullPath);
            if (style != null)
            {
                return style.Styles;
            }
            return null;
        }

        public List<SolnoNotyle> Styles
        {
            get
            {
                // Built once on the first read and cached; styles added to the part later are not
                // picked up.
                if (m_styles == null)
                {
                    m_styles = new List<SolnoNotyle>();
                    foreach (ThemeStyle style in m_part.Styles)
                    {
                        m_styles.Add(new SolnoNotyle(style));
                    }
                }
                return m_styles;
            }
        }

        public GxKBObject Owner
        {
            get { return m_owner; }
        }

        public override GxEntityKey OwnerKey
        {
            get
            {
                return base.OwnerKey;
            }
        }
    }
}
