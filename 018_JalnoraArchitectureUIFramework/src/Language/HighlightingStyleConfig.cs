/*
 * Defines a named, cloneable, XML-serializable highlighting style with colors, border line and
 * corner styles and bold or italic flags, plus a config that clears, updates and lists styles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace Jalnora.Architecture.UI.Framework.Language
{
    public interface IHighlightingStyle : IXmlSerializable, ICloneable
    {
        /// <summary>
        /// Key has no setter, while Name and every visual setting can be changed.
        /// </summary>
        string Key { get; }

        string Name { get; set; }

        Color ForeColor { get; set; }

        Color BackColor { get; set; }

        Color BorderColor { get; set; }
        LineStyle BorderStyle { get; set; }
        CornerStyle BorderCornerStyle { get; set; }

        bool Bold { get; set; }
        bool Italic { get; set; }
        void CopyFrom(IHighlightingStyle style);

    }

    public interface IHighlightingStyleConfig
    {
        void ClearHighlightingStyles();
        void UpdateHighlightingStyle(IHighlightingStyle style);

        IEnumerable<IHighlightingStyle> GetHighlightingStyles();

        /// <summary>
        /// Raised with HighlightingStyleEventArgs when a style is updated through this config.
        /// </summary>
        event EventHandler<HighlightingStyleEventArgs> HighlightingStyleUpdated;
    }
}
