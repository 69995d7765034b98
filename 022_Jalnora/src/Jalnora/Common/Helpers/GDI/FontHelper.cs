/*
 * Keeps a static cache of Font objects keyed by family, size, style and unit, so equal requests
 * share one instance. Cached fonts are never removed or disposed, and the dictionary has no
 * locking.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Jalnora.Common.Helpers.GDI
{
    public class FontHelper
    {
        private static IDictionary<String, Font> s_Fonts = new Dictionary<String, Font>();

        public FontHelper()
        {
        }

        public static Font Get(String family, float emSize, FontStyle style, GraphicsUnit unit)
        {
            Font font;
            // Example: "Arial", 8.25, Bold, Point gives "Arial:8.25:1:3"; the float is formatted
            // with the current culture.
            String fontKey = String.Format("{0}:{1}:{2}:{3}", family, emSize, (Int32)style, (Int32)unit);

            if (!s_Fonts.TryGetValue(fontKey, out font))
            {
                // The key still holds the requested size of 0, but the Font is built at 0.001
                // because Font rejects a zero size.
                if (emSize == 0)
                {
                    emSize = (float)0.001;                    
                }
                font = new Font(family, emSize, style, unit);
                s_Fonts[fontKey] = font;
            }

            return font;
        }
    }
}
