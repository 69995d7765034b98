/*
 * Wraps theme styles for the proxy and classifies each style by its runtime type into one of the
 * SolnoNotyleType codes. Class, ID and element styles get their own codes, and any other style
 * counts as GxClass. Child styles are wrapped on the first read of Styles and cached. An internal
 * constructor builds a group that holds a ready-made list and no style of its own; SolnoNotylePart
 * uses such groups for path lookups.
 */
using System.Collections.Generic;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.Common.Objects.Themes;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class SolnoNotyleType
    {
        /// <summary>
        /// Codes reported by ClassType; the static methods below return the same values.
        /// </summary>
        public static readonly short GxClass = 1;

        public static readonly short UserClass = 2;

        public static readonly short ID = 3;

        public static readonly short Element = 4;

        public static short GxClassConstant()
        {
            return GxClass;
        }
        public static short UserClassConstant()
        {
            return UserClass;
        }
        public static short IDConstant()
        {
            return ID;
        }
        public static short ElementConstant()
        {
            return Element;
        }
    }

    public class SolnoNotyle
    {

        private CaldaTro.Common.Objects.Themes.ThemeStyle m_style;
        private List<SolnoNotyle> m_styles;
        private GxPropertiesObject m_properties = null;

        internal ThemeStyle InnerStyle
        {
            get { return m_style; }
        }

        /// <summary>
        /// Defaults to GxClass, and groups built from a list keep this value.
        /// </summary>
        short m_classType = SolnoNotyleType.GxClass;
        internal SolnoNotyle(List<SolnoNotyle> styles)
        {
            // A group has no underlying style, so only Styles and ClassType avoid reading m_style.
            this.m_styles = styles;
        }

        internal SolnoNotyle(ThemeStyle style)
        {
            this.m_style = style;
            // The type checks run in this order, and the first match decides the code.
            if (style is ClassThemeStyle)
            {
                m_classType = SolnoNotyleType.UserClass;
            }
            else if (style is IdThemeStyle)
            {
                m_classType = SolnoNotyleType.ID;
            }
            else if (style is ElementThemeStyle)
            {
                m_classType = SolnoNotyleType.Element;
            }
            else
            {
                m_classType = SolnoNotyleType.GxClass;
            }
        }

        public SolnoNotyle()
        {
        }

        public bool HasChildren
        {
            // Counts the underlying style's children, not the cached wrappers.
            get { return m_style.Styles.Count > 0; }
        }

        public List<SolnoNotyle> Styles
        {
            get
            {
                // Wrapped once and cached, so children added to the underlying style later do not
                // appear in this list.
                if (this.m_styles == null)
                {
                    this.m_styles = new List<SolnoNotyle>();
                    foreach (ThemeStyle style in m_style.Styles)
                    {
                        m_styles.Add(new SolnoNotyle(style));
                    }
                }
                return m_styles;
            }
        }

        public short ClassType
        {
            get { return m_classType; }
        }

        public string Name
        {
            get
            {
                return m_style.Name;
            }
            set
            {
                m_style.Name = value;
            }
        }

        public string Description
        {
            get
            {
                return m_style.Description;
            }
            set
            {
                m_style.Description = value;
            }
        }
        public string BaseClassName
        {
            get
            {
                return m_style.BaseClassName;
            }
        }

        public GxPropertiesObject Properties
        {
            get
            {
                if (this.m_properties == null)
                {
                    this.m_properties = new GxPropertiesObject(this.m_style);
                }
                return this.m_properties;
            }
        }

        public bool SetPropertyValue(string propName, string propValue)
        {
            // Routes the write through the accessor using the style's part and name, and returns
            // the accessor's result.
            return GxPropertyAccessor.SetPropertyValue(m_style.Part, m_style.Name, m_style, propName, propValue);
        }
    }
}
