/*
 * Supporting types for theme styles. Two event argument classes carry either a style with its part
 * or a theme name and style name pair. There is also a plain style collection. ThemeStylePosition
 * marks where a style is in its part. Its text is built once in the constructor from the owning
 * object's full name, the part's type description and the style name. ToString returns that stored
 * text, so renaming the style later does not change the position text.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects.Themes.Serialization;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Objects.Themes.Engine;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Services;
using Jalnora.Common.Diagnostics;
using Antlr4.StringTemplate;
using CaldaTro.Common.Objects.Themes.Helpers;

namespace CaldaTro.Common.Objects.Themes
{
	public class ThemeStyleEventArgs : EventArgs
	{
		public ThemeStyle Style
		{
			set;
			get;
		}
		public ThemeStylesPart Part
		{
			set;
			get;
		}
    }
    public class ThemeStyleSelectionEventArgs : EventArgs
    {
        public string ThemeName { get; set; }
        public string StyleName { get; set; }
    }

    public class ThemeStyleCollection : BaseCollection<ThemeStyle> { }

    public class ThemeStylePosition : KBObjectPosition
    {
        /// <summary>
        /// Computed once in the constructor and returned by ToString without being rebuilt.
        /// </summary>
        private string m_Positionstring;
        private ThemeStyle m_ThemeStyle;

        /// <summary>
        /// The base position is the style's part, so the style and its Part must not be null when
        /// this is built.
        /// </summary>
        public ThemeStylePosition(ThemeStyle themeStyle)
            : base(themeStyle.Part)
        {
            m_ThemeStyle = themeStyle;
            // The three pieces are passed in a fixed order: object full name, part type
            // description, style name.
            m_Positionstring = Messages.FormatThemeStylePosition(
                m_ThemeStyle.Part.KBObject.GetFullName(),
                m_ThemeStyle.Part.TypeDescriptor.Description,
                m_ThemeStyle.Name);
        }

        public ThemeStyle ThemeStyle
        {
            get
            {
                return m_ThemeStyle;
            }
        }

        public override string ToString()
        {
            return m_Positionstring;
        }
    }
}
