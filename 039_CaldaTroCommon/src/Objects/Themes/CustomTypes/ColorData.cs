/*
 * Provides four lookup tables of colour names, each built on first read and then kept for the life
 * of the process. The first is a list of 138 PascalCase names. The second maps System.Drawing ARGB
 * integers back to those same names. The third maps lowercase names to "#RRGGBB" text, and the
 * fourth maps lowercase names to hexadecimal text with a "0x" prefix. Each static property tests
 * its private backing field for null, fills a new collection only when it is null, and returns
 * that same instance on every later read, so no setup call is needed. The tables are tied together
 * only by spelling: any name from the list or the ARGB dictionary, lowercased, is a key of the
 * "#RRGGBB" table, which adds nine alias keys on top.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Collections;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
    /// <summary>
    /// Has only static members, so it never needs an instance. All of its state lives in four
    /// static backing fields, each null until its property is first read and never set back to null
    /// afterwards.
    /// </summary>
    public class ColorData
    {
        /// <summary>
        /// Backing store for SVGColorList. It stays null until the first read, after which it holds
        /// the filled list for as long as the process runs.
        /// </summary>
        private static List<string> m_SVGColorList = null;
        /// <summary>
        /// Exposed as IEnumerable&lt;string&gt;, so callers enumerate the 138 names in the order
        /// they are added below. The object handed out is the cached List itself, so a caller that
        /// casts it back to List&lt;string&gt; and changes it alters what every later reader sees.
        /// </summary>
        public static IEnumerable<string> SVGColorList
        {
            get
            {
                // True only on the first read. Once the list is assigned, nothing in the class
                // clears the field, so later reads skip straight to the return.
                if (m_SVGColorList == null)
                {
                    // The names use PascalCase, and in places this differs from System.Drawing's
                    // member names, e.g. "DarkGoldenRod" here against Color.DarkGoldenrod. Code
                    // that matches these strings to Color members or to SVGColor keys must compare
                    // without regard to case.
                    m_SVGColorList = new List<string>();

                    m_SVGColorList.Add("AliceBlue");
                    m_SVGColorList.Add("AntiqueWhite");
                    // Aqua is listed but Cyan is not, and Fuchsia is listed without Magenta.
                    // SVGColor holds both spellings of each pair, mapped to the same hex text.
                    m_SVGColorList.Add("Aqua");
                    m_SVGColorList.Add("Aquamarine");
                    m_SVGColorList.Add("Azure");
                    m_SVGColorList.Add("Beige");
                    m_SVGColorList.Add("Bisque");
                    m_SVGColorList.Add("Black");
                    m_SVGColorList.Add("BlanchedAlmond");
                    m_SVGColorList.Add("Blue");
                    m_SVGColorList.Add("BlueViolet");
                    m_SVGColorList.Add("Brown");
                    m_SVGColorList.Add("BurlyWood");
                    m_SVGColorList.Add("CadetBlue");
                    m_SVGColorList.Add("Chartreuse");
                    m_SVGColorList.Add("Chocolate");
                    m_SVGColorList.Add("Coral");
                    m_SVGColorList.Add("CornflowerBlue");
                    m_SVGColorList.Add("Cornsilk");
                    m_SVGColorList.Add("Crimson");
                    m_SVGColorList.Add("DarkBlue");
                    m_SVGColorList.Add("DarkCyan");
                    m_SVGColorList.Add("DarkGoldenRod");
                    // Only the "Gray" spelling is used here and in the ARGB dictionary; the "grey"
                    // forms exist only as extra keys in SVGColor.
                    m_SVGColorList.Add("DarkGray");
                    m_SVGColorList.Add("DarkGreen");
                    m_SVGColorList.Add("DarkKhaki");
                    m_SVGColorList.Add("DarkMagenta");
                    m_SVGColorList.Add("DarkOliveGreen");
                    m_SVGColorList.Add("DarkOrange");
                    m_SVGColorList.Add("DarkOrchid");
                    m_SVGColorList.Add("DarkRed");
                    m_SVGColorList.Add("DarkSalmon");
                    m_SVGColorList.Add("DarkSeaGreen");
                    m_SVGColorList.Add("DarkSlateBlue");
                    m_SVGColorList.Add("DarkSlateGray");
                    m_SVGColorList.Add("DarkTurquoise");
                    m_SVGColorList.Add("DarkViolet");
                    m_SVGColorList.Add("DeepPink");
                    m_SVGColorList.Add("DeepSkyBlue");
                    m_SVGColorList.Add("DimGray");
                    m_SVGColorList.Add("DodgerBlue");
                    m_SVGColorList.Add("FireBrick");
                    m_SVGColorList.Add("FloralWhite");
                    m_SVGColorList.Add("ForestGreen");
                    m_SVGColorList.Add("Fuchsia");
                    m_SVGColorList.Add("Gainsboro");
                    m_SVGColorList.Add("GhostWhite");
                    m_SVGColorList.Add("Gold");
                    m_SVGColorList.Add("GoldenRod");
                    m_SVGColorList.Add("Gray");
                    m_SVGColorList.Add("Green");
                    m_SVGColorList.Add("GreenYellow");
                    m_SVGColorList.Add("HoneyDew");
                    m_SVGColorList.Add("HotPink");
                    m_SVGColorList.Add("IndianRed");
                    m_SVGColorList.Add("Indigo");
                    m_SVGColorList.Add("Ivory");
                    m_SVGColorList.Add("Khaki");
                    m_SVGColorList.Add("Lavender");
                    m_SVGColorList.Add("LavenderBlush");
                    m_SVGColorList.Add("LawnGreen");
                    m_SVGColorList.Add("LemonChiffon");
                    m_SVGColorList.Add("LightBlue");
                    m_SVGColorList.Add("LightCoral");
                    m_SVGColorList.Add("LightCyan");
                    m_SVGColorList.Add("LightGoldenRodYellow");
                    m_SVGColorList.Add("LightGray");
                    m_SVGColorList.Add("LightGreen");
                    m_SVGColorList.Add("LightPink");
                    m_SVGColorList.Add("LightSalmon");
                    m_SVGColorList.Add("LightSeaGreen");
                    m_SVGColorList.Add("LightSkyBlue");
                    m_SVGColorList.Add("LightSlateGray");
                    m_SVGColorList.Add("LightSteelBlue");
                    m_SVGColorList.Add("LightYellow");
                    m_SVGColorList.Add("Lime");
                    m_SVGColorList.Add("LimeGreen");
                    m_SVGColorList.Add("Linen");
                    m_SVGColorList.Add("Maroon");
                    m_SVGColorList.Add("MediumAquaMarine");
                    m_SVGColorList.Add("MediumBlue");
                    m_SVGColorList.Add("MediumOrchid");
                    m_SVGColorList.Add("MediumPurple");
                    m_SVGColorList.Add("MediumSeaGreen");
                    m_SVGColorList.Add("MediumSlateBlue");
                    m_SVGColorList.Add("MediumSpringGreen");
                    m_SVGColorList.Add("MediumTurquoise");
                    m_SVGColorList.Add("MediumVioletRed");
                    m_SVGColorList.Add("MidnightBlue");
                    m_SVGColorList.Add("MintCream");
                    m_SVGColorList.Add("MistyRose");
                    m_SVGColorList.Add("Moccasin");
                    m_SVGColorList.Add("NavajoWhite");
                    m_SVGColorList.Add("Navy");
                    m_SVGColorList.Add("OldLace");
                    m_SVGColorList.Add("Olive");
                    m_SVGColorList.Add("OliveDrab");
                    m_SVGColorList.Add("Orange");
                    m_SVGColorList.Add("OrangeRed");
                    m_SVGColorList.Add("Orchid");
                    m_SVGColorList.Add("PaleGoldenRod");
                    m_SVGColorList.Add("PaleGreen");
                    m_SVGColorList.Add("PaleTurquoise");
                    m_SVGColorList.Add("PaleVioletRed");
                    m_SVGColorList.Add("PapayaWhip");
                    m_SVGColorList.Add("PeachPuff");
                    m_SVGColorList.Add("Peru");
                    m_SVGColorList.Add("Pink");
                    m_SVGColorList.Add("Plum");
                    m_SVGColorList.Add("PowderBlue");
                    m_SVGColorList.Add("Purple");
                    m_SVGColorList.Add("Red");
                    m_SVGColorList.Add("RosyBrown");
                    m_SVGColorList.Add("RoyalBlue");
                    m_SVGColorList.Add("SaddleBrown");
                    m_SVGColorList.Add("Salmon");
                    m_SVGColorList.Add("SandyBrown");
                    m_SVGColorList.Add("SeaGreen");
                    m_SVGColorList.Add("SeaShell");
                    m_SVGColorList.Add("Sienna");
                    m_SVGColorList.Add("Silver");
                    m_SVGColorList.Add("SkyBlue");
                    m_SVGColorList.Add("SlateBlue");
                    m_SVGColorList.Add("SlateGray");
                    m_SVGColorList.Add("Snow");
                    m_SVGColorList.Add("SpringGreen");
                    m_SVGColorList.Add("SteelBlue");
                    m_SVGColorList.Add("Tan");
                    m_SVGColorList.Add("Teal");
                    m_SVGColorList.Add("Thistle");
                    m_SVGColorList.Add("Tomato");
                    m_SVGColorList.Add("Turquoise");
                    m_SVGColorList.Add("Violet");
                    m_SVGColorList.Add("Wheat");
                    m_SVGColorList.Add("White");
                    m_SVGColorList.Add("WhiteSmoke");
                    m_SVGColorList.Add("Yellow");
                    m_SVGColorList.Add("YellowGreen");
                }

                // Returns the cached list, so its count is 138 on every read unless a caller has
                // changed the list through a cast.
                return m_SVGColorList;
            }
        }

        /// <summary>
        /// Backing store for SVGColorName, keyed by the signed 32-bit integer that Color.ToArgb
        /// returns. It is null until the first read.
        /// </summary>
        private static Dictionary<int, string> m_SVGColorName = null;

        /// <summary>
        /// Reverse lookup from a colour's ARGB integer to its name as spelled in SVGColorList.
        /// ToArgb packs alpha into the top byte, so Color.Red gives 0xFFFF0000, which as an int is
        /// -65536, and SVGColorName[-65536] returns "Red". A colour with the same RGB but alpha 128
        /// packs to a different integer and isn't found. The IDictionary indexer throws
        /// KeyNotFoundException for a missing key, so use TryGetValue or ContainsKey when the input
        /// may not be one of these colours.
        /// </summary>
        public static IDictionary<int, string> SVGColorName
        {
            get
            {
                // Built once, on the first read, in the same way as the list above.
                if (m_SVGColorName == null)
                {
                    // Dictionary.Add throws ArgumentException on a repeated key, so every Color
                    // added below must have its own ARGB value. Adding Color.Cyan or
                    // Color.Magenta, which share values with Color.Aqua and Color.Fuchsia, would
                    // make the first read throw.
                    m_SVGColorName = new Dictionary<int, string>();
                    // The entries follow SVGColorList one for one and in the same order, pairing
                    // each of its 138 names with the ARGB of the matching System.Drawing colour.
                    // The list and this dictionary's values therefore hold the same set of
                    // strings.
                    m_SVGColorName.Add(Color.AliceBlue.ToArgb(), "AliceBlue");
                    m_SVGColorName.Add(Color.AntiqueWhite.ToArgb(), "AntiqueWhite");
                    m_SVGColorName.Add(Color.Aqua.ToArgb(), "Aqua");
                    m_SVGColorName.Add(Color.Aquamarine.ToArgb(), "Aquamarine");
                    m_SVGColorName.Add(Color.Azure.ToArgb(), "Azure");
                    m_SVGColorName.Add(Color.Beige.ToArgb(), "Beige");
                    m_SVGColorName.Add(Color.Bisque.ToArgb(), "Bisque");
                    m_SVGColorName.Add(Color.Black.ToArgb(), "Black");
                    m_SVGColorName.Add(Color.BlanchedAlmond.ToArgb(), "BlanchedAlmond");
                    m_SVGColorName.Add(Color.Blue.ToArgb(), "Blue");
                    m_SVGColorName.Add(Color.BlueViolet.ToArgb(), "BlueViolet");
                    m_SVGColorName.Add(Color.Brown.ToArgb(), "Brown");
                    m_SVGColorName.Add(Color.BurlyWood.ToArgb(), "BurlyWood");
                    m_SVGColorName.Add(Color.CadetBlue.ToArgb(), "CadetBlue");
                    m_SVGColorName.Add(Color.Chartreuse.ToArgb(), "Chartreuse");
                    m_SVGColorName.Add(Color.Chocolate.ToArgb(), "Chocolate");
                    m_SVGColorName.Add(Color.Coral.ToArgb(), "Coral");
                    m_SVGColorName.Add(Color.CornflowerBlue.ToArgb(), "CornflowerBlue");
                    m_SVGColorName.Add(Color.Cornsilk.ToArgb(), "Cornsilk");
                    m_SVGColorName.Add(Color.Crimson.ToArgb(), "Crimson");
                    m_SVGColorName.Add(Color.DarkBlue.ToArgb(), "DarkBlue");
                    m_SVGColorName.Add(Color.DarkCyan.ToArgb(), "DarkCyan");
                    // The stored string keeps the list's spelling rather than the Color member's.
                    // For example, Color.DarkGoldenrod maps to "DarkGoldenRod", Color.Firebrick to
                    // "FireBrick" and Color.Honeydew to "HoneyDew", so Color.Name and these values
                    // don't always match under an ordinal comparison.
                    m_SVGColorName.Add(Color.DarkGoldenrod.ToArgb(), "DarkGoldenRod");
                    m_SVGColorName.Add(Color.DarkGray.ToArgb(), "DarkGray");
                    m_SVGColorName.Add(Color.DarkGreen.ToArgb(), "DarkGreen");
                    m_SVGColorName.Add(Color.DarkKhaki.ToArgb(), "DarkKhaki");
                    m_SVGColorName.Add(Color.DarkMagenta.ToArgb(), "DarkMagenta");
                    m_SVGColorName.Add(Color.DarkOliveGreen.ToArgb(), "DarkOliveGreen");
                    m_SVGColorName.Add(Color.DarkOrange.ToArgb(), "DarkOrange");
                    m_SVGColorName.Add(Color.DarkOrchid.ToArgb(), "DarkOrchid");
                    m_SVGColorName.Add(Color.DarkRed.ToArgb(), "DarkRed");
                    m_SVGColorName.Add(Color.DarkSalmon.ToArgb(), "DarkSalmon");
                    m_SVGColorName.Add(Color.DarkSeaGreen.ToArgb(), "DarkSeaGreen");
                    m_SVGColorName.Add(Color.DarkSlateBlue.ToArgb(), "DarkSlateBlue");
                    m_SVGColorName.Add(Color.DarkSlateGray.ToArgb(), "DarkSlateGray");
                    m_SVGColorName.Add(Color.DarkTurquoise.ToArgb(), "DarkTurquoise");
                    m_SVGColorName.Add(Color.DarkViolet.ToArgb(), "DarkViolet");
                    m_SVGColorName.Add(Color.DeepPink.ToArgb(), "DeepPink");
                    m_SVGColorName.Add(Color.DeepSkyBlue.ToArgb(), "DeepSkyBlue");
                    m_SVGColorName.Add(Color.DimGray.ToArgb(), "DimGray");
                    m_SVGColorName.Add(Color.DodgerBlue.ToArgb(), "DodgerBlue");
                    m_SVGColorName.Add(Color.Firebrick.ToArgb(), "FireBrick");
                    m_SVGColorName.Add(Color.FloralWhite.ToArgb(), "FloralWhite");
                    m_SVGColorName.Add(Color.ForestGreen.ToArgb(), "ForestGreen");
                    m_SVGColorName.Add(Color.Fuchsia.ToArgb(), "Fuchsia");
                    m_SVGColorName.Add(Color.Gainsboro.ToArgb(), "Gainsboro");
                    m_SVGColorName.Add(Color.GhostWhite.ToArgb(), "GhostWhite");
                    m_SVGColorName.Add(Color.Gold.ToArgb(), "Gold");
                    m_SVGColorName.Add(Color.Goldenrod.ToArgb(), "GoldenRod");
                    m_SVGColorName.Add(Color.Gray.ToArgb(), "Gray");
                    m_SVGColorName.Add(Color.Green.ToArgb(), "Green");
                    m_SVGColorName.Add(Color.GreenYellow.ToArgb(), "GreenYellow");
                    m_SVGColorName.Add(Color.Honeydew.ToArgb(), "HoneyDew");
                    m_SVGColorName.Add(Color.HotPink.ToArgb(), "HotPink");
                    m_SVGColorName.Add(Color.IndianRed.ToArgb(), "IndianRed");
                    m_SVGColorName.Add(Color.Indigo.ToArgb(), "Indigo");
                    m_SVGColorName.Add(Color.Ivory.ToArgb(), "Ivory");
                    m_SVGColorName.Add(Color.Khaki.ToArgb(), "Khaki");
                    m_SVGColorName.Add(Color.Lavender.ToArgb(), "Lavender");
                    m_SVGColorName.Add(Color.LavenderBlush.ToArgb(), "LavenderBlush");
                    m_SVGColorName.Add(Color.LawnGreen.ToArgb(), "LawnGreen");
                    m_SVGColorName.Add(Color.LemonChiffon.ToArgb(), "LemonChiffon");
                    m_SVGColorName.Add(Color.LightBlue.ToArgb(), "LightBlue");
                    m_SVGColorName.Add(Color.LightCoral.ToArgb(), "LightCoral");
                    m_SVGColorName.Add(Color.LightCyan.ToArgb(), "LightCyan");
                    m_SVGColorName.Add(Color.LightGoldenrodYellow.ToArgb(), "LightGoldenRodYellow");
                    m_SVGColorName.Add(Color.LightGray.ToArgb(), "LightGray");
                    m_SVGColorName.Add(Color.LightGreen.ToArgb(), "LightGreen");
                    m_SVGColorName.Add(Color.LightPink.ToArgb(), "LightPink");
                    m_SVGColorName.Add(Color.LightSalmon.ToArgb(), "LightSalmon");
                    m_SVGColorName.Add(Color.LightSeaGreen.ToArgb(), "LightSeaGreen");
                    m_SVGColorName.Add(Color.LightSkyBlue.ToArgb(), "LightSkyBlue");
                    m_SVGColorName.Add(Color.LightSlateGray.ToArgb(), "LightSlateGray");
                    m_SVGColorName.Add(Color.LightSteelBlue.ToArgb(), "LightSteelBlue");
                    m_SVGColorName.Add(Color.LightYellow.ToArgb(), "LightYellow");
                    m_SVGColorName.Add(Color.Lime.ToArgb(), "Lime");
                    m_SVGColorName.Add(Color.LimeGreen.ToArgb(), "LimeGreen");
                    m_SVGColorName.Add(Color.Linen.ToArgb(), "Linen");
                    m_SVGColorName.Add(Color.Maroon.ToArgb(), "Maroon");
                    m_SVGColorName.Add(Color.MediumAquamarine.ToArgb(), "MediumAquaMarine");
                    m_SVGColorName.Add(Color.MediumBlue.ToArgb(), "MediumBlue");
                    m_SVGColorName.Add(Color.MediumOrchid.ToArgb(), "MediumOrchid");
                    m_SVGColorName.Add(Color.MediumPurple.ToArgb(), "MediumPurple");
                    m_SVGColorName.Add(Color.MediumSeaGreen.ToArgb(), "MediumSeaGreen");
                    m_SVGColorName.Add(Color.MediumSlateBlue.ToArgb(), "MediumSlateBlue");
                    m_SVGColorName.Add(Color.MediumSpringGreen.ToArgb(), "MediumSpringGreen");
                    m_SVGColorName.Add(Color.MediumTurquoise.ToArgb(), "MediumTurquoise");
                    m_SVGColorName.Add(Color.MediumVioletRed.ToArgb(), "MediumVioletRed");
                    m_SVGColorName.Add(Color.MidnightBlue.ToArgb(), "MidnightBlue");
                    m_SVGColorName.Add(Color.MintCream.ToArgb(), "MintCream");
                    m_SVGColorName.Add(Color.MistyRose.ToArgb(), "MistyRose");
                    m_SVGColorName.Add(Color.Moccasin.ToArgb(), "Moccasin");
                    m_SVGColorName.Add(Color.NavajoWhite.ToArgb(), "NavajoWhite");
                    m_SVGColorName.Add(Color.Navy.ToArgb(), "Navy");
                    m_SVGColorName.Add(Color.OldLace.ToArgb(), "OldLace");
                    m_SVGColorName.Add(Color.Olive.ToArgb(), "Olive");
                    m_SVGColorName.Add(Color.OliveDrab.ToArgb(), "OliveDrab");
                    m_SVGColorName.Add(Color.Orange.ToArgb(), "Orange");
                    m_SVGColorName.Add(Color.OrangeRed.ToArgb(), "OrangeRed");
                    m_SVGColorName.Add(Color.Orchid.ToArgb(), "Orchid");
                    m_SVGColorName.Add(Color.PaleGoldenrod.ToArgb(), "PaleGoldenRod");
                    m_SVGColorName.Add(Color.PaleGreen.ToArgb(), "PaleGreen");
                    m_SVGColorName.Add(Color.PaleTurquoise.ToArgb(), "PaleTurquoise");
                    m_SVGColorName.Add(Color.PaleVioletRed.ToArgb(), "PaleVioletRed");
                    m_SVGColorName.Add(Color.PapayaWhip.ToArgb(), "PapayaWhip");
                    m_SVGColorName.Add(Color.PeachPuff.ToArgb(), "PeachPuff");
                    m_SVGColorName.Add(Color.Peru.ToArgb(), "Peru");
                    m_SVGColorName.Add(Color.Pink.ToArgb(), "Pink");
                    m_SVGColorName.Add(Color.Plum.ToArgb(), "Plum");
                    m_SVGColorName.Add(Color.PowderBlue.ToArgb(), "PowderBlue");
                    m_SVGColorName.Add(Color.Purple.ToArgb(), "Purple");
                    m_SVGColorName.Add(Color.Red.ToArgb(), "Red");
                    m_SVGColorName.Add(Color.RosyBrown.ToArgb(), "RosyBrown");
                    m_SVGColorName.Add(Color.RoyalBlue.ToArgb(), "RoyalBlue");
                    m_SVGColorName.Add(Color.SaddleBrown.ToArgb(), "SaddleBrown");
                    m_SVGColorName.Add(Color.Salmon.ToArgb(), "Salmon");
                    m_SVGColorName.Add(Color.SandyBrown.ToArgb(), "SandyBrown");
                    m_SVGColorName.Add(Color.SeaGreen.ToArgb(), "SeaGreen");
                    m_SVGColorName.Add(Color.SeaShell.ToArgb(), "SeaShell");
                    m_SVGColorName.Add(Color.Sienna.ToArgb(), "Sienna");
                    m_SVGColorName.Add(Color.Silver.ToArgb(), "Silver");
                    m_SVGColorName.Add(Color.SkyBlue.ToArgb(), "SkyBlue");
                    m_SVGColorName.Add(Color.SlateBlue.ToArgb(), "SlateBlue");
                    m_SVGColorName.Add(Color.SlateGray.ToArgb(), "SlateGray");
                    m_SVGColorName.Add(Color.Snow.ToArgb(), "Snow");
                    m_SVGColorName.Add(Color.SpringGreen.ToArgb(), "SpringGreen");
                    m_SVGColorName.Add(Color.SteelBlue.ToArgb(), "SteelBlue");
                    m_SVGColorName.Add(Color.Tan.ToArgb(), "Tan");
                    m_SVGColorName.Add(Color.Teal.ToArgb(), "Teal");
                    m_SVGColorName.Add(Color.Thistle.ToArgb(), "Thistle");
                    m_SVGColorName.Add(Color.Tomato.ToArgb(), "Tomato");
                    m_SVGColorName.Add(Color.Turquoise.ToArgb(), "Turquoise");
                    m_SVGColorName.Add(Color.Violet.ToArgb(), "Violet");
                    m_SVGColorName.Add(Color.Wheat.ToArgb(), "Wheat");
                    m_SVGColorName.Add(Color.White.ToArgb(), "White");
                    m_SVGColorName.Add(Color.WhiteSmoke.ToArgb(), "WhiteSmoke");
                    m_SVGColorName.Add(Color.Yellow.ToArgb(), "Yellow");
                    m_SVGColorName.Add(Color.YellowGreen.ToArgb(), "YellowGreen");

                }
                // Returns the cached dictionary. As with the list, anything added or removed
                // through the returned IDictionary persists for all later readers.
                return m_SVGColorName;
            }
        }

        /// <summary>
        /// A non-generic Hashtable, so keys and values come back typed as object and callers cast
        /// the value to string. It is null until the first read.
        /// </summary>
        private static Hashtable m_SVGColor;
        
        /// <summary>
        /// Maps lowercase colour names to "#RRGGBB" text with uppercase hex digits, e.g. "red" to
        /// "#FF0000", which is red 255, green 0, blue 0. The Hashtable compares keys with default
        /// string equality, which is case-sensitive, so "Red" or "AliceBlue" finds nothing.
        /// Lowercase first: "AliceBlue".ToLowerInvariant() gives "aliceblue", which returns
        /// "#F0F8FF". The indexer returns null for an absent key rather than throwing, so a null
        /// result means the name isn't in the table.
        /// </summary>
        public static Hashtable SVGColor
        {
            get
            {
                // The first read adds all 147 entries; later reads skip this block and reuse them.
                if (m_SVGColor == null)
                {
                    m_SVGColor = new Hashtable();
                    // Unlike SVGColorName, keys here are names, so two names may share one value.
                    // Hashtable.Add throws only if the same name is added twice.
                    m_SVGColor.Add("aliceblue", "#F0F8FF");
                    m_SVGColor.Add("antiquewhite", "#FAEBD7");
                    m_SVGColor.Add("aqua", "#00FFFF");
                    m_SVGColor.Add("aquamarine", "#7FFFD4");
                    m_SVGColor.Add("azure", "#F0FFFF");
                    m_SVGColor.Add("beige", "#F5F5DC");
                    m_SVGColor.Add("bisque", "#FFE4C4");
                    m_SVGColor.Add("black", "#000000");
                    m_SVGColor.Add("blanchedalmond", "#FFEBCD");
                    m_SVGColor.Add("blue", "#0000FF");
                    m_SVGColor.Add("blueviolet", "#8A2BE2");
                    m_SVGColor.Add("brown", "#A52A2A");
                    m_SVGColor.Add("burlywood", "#DEB887");
                    m_SVGColor.Add("cadetblue", "#5F9EA0");
                    m_SVGColor.Add("chartreuse", "#7FFF00");
                    m_SVGColor.Add("chocolate", "#D2691E");
                    m_SVGColor.Add("coral", "#FF7F50");
                    m_SVGColor.Add("cornflowerblue", "#6495ED");
                    m_SVGColor.Add("cornsilk", "#FFF8DC");
                    m_SVGColor.Add("crimson", "#DC143C");
                    // "cyan" is an extra key with the same text as "aqua". Likewise "magenta"
                    // repeats "fuchsia", and each "grey" spelling repeats its "gray" twin. These
                    // nine aliases account for this table's 147 entries against the list's 138.
                    m_SVGColor.Add("cyan", "#00FFFF");
                    m_SVGColor.Add("darkblue", "#00008B");
                    m_SVGColor.Add("darkcyan", "#008B8B");
                    m_SVGColor.Add("darkgoldenrod", "#B8860B");
                    m_SVGColor.Add("darkgray", "#A9A9A9");
                    m_SVGColor.Add("darkgrey", "#A9A9A9");
                    m_SVGColor.Add("darkgreen", "#006400");
                    m_SVGColor.Add("darkkhaki", "#BDB76B");
                    m_SVGColor.Add("darkmagenta", "#8B008B");
                    m_SVGColor.Add("darkolivegreen", "#556B2F");
                    m_SVGColor.Add("darkorange", "#FF8C00");
                    m_SVGColor.Add("darkorchid", "#9932CC");
                    m_SVGColor.Add("darkred", "#8B0000");
                    m_SVGColor.Add("darksalmon", "#E9967A");
                    m_SVGColor.Add("darkseagreen", "#8FBC8F");
                    m_SVGColor.Add("darkslateblue", "#483D8B");
                    m_SVGColor.Add("darkslategray", "#2F4F4F");
                    m_SVGColor.Add("darkslategrey", "#2F4F4F");
                    m_SVGColor.Add("darkturquoise", "#00CED1");
                    m_SVGColor.Add("darkviolet", "#9400D3");
                    m_SVGColor.Add("deeppink", "#FF1493");
                    m_SVGColor.Add("deepskyblue", "#00BFFF");
                    m_SVGColor.Add("dimgray", "#696969");
                    m_SVGColor.Add("dimgrey", "#696969");
                    m_SVGColor.Add("dodgerblue", "#1E90FF");
                    m_SVGColor.Add("firebrick", "#B22222");
                    m_SVGColor.Add("floralwhite", "#FFFAF0");
                    m_SVGColor.Add("forestgreen", "#228B22");
                    m_SVGColor.Add("fuchsia", "#FF00FF");
                    m_SVGColor.Add("gainsboro", "#DCDCDC");
                    m_SVGColor.Add("ghostwhite", "#F8F8FF");
                    m_SVGColor.Add("gold", "#FFD700");
                    m_SVGColor.Add("goldenrod", "#DAA520");
                    m_SVGColor.Add("gray", "#808080");
                    m_SVGColor.Add("grey", "#808080");
                    m_SVGColor.Add("green", "#008000");
                    m_SVGColor.Add("greenyellow", "#ADFF2F");
                    m_SVGColor.Add("honeydew", "#F0FFF0");
                    m_SVGColor.Add("hotpink", "#FF69B4");
                    m_SVGColor.Add("indianred", "#CD5C5C");
                    m_SVGColor.Add("indigo", "#4B0082");
                    m_SVGColor.Add("ivory", "#FFFFF0");
                    m_SVGColor.Add("khaki", "#F0E68C");
                    m_SVGColor.Add("lavender", "#E6E6FA");
                    m_SVGColor.Add("lavenderblush", "#FFF0F5");
                    m_SVGColor.Add("lawngreen", "#7CFC00");
                    m_SVGColor.Add("lemonchiffon", "#FFFACD");
                    m_SVGColor.Add("lightblue", "#ADD8E6");
                    m_SVGColor.Add("lightcoral", "#F08080");
                    m_SVGColor.Add("lightcyan", "#E0FFFF");
                    m_SVGColor.Add("lightgoldenrodyellow", "#FAFAD2");
                    m_SVGColor.Add("lightgreen", "#90EE90");
                    m_SVGColor.Add("lightgray", "#D3D3D3");
                    m_SVGColor.Add("lightgrey", "#D3D3D3");
                    m_SVGColor.Add("lightpink", "#FFB6C1");
                    m_SVGColor.Add("lightsalmon", "#FFA07A");
                    m_SVGColor.Add("lightseagreen", "#20B2AA");
                    m_SVGColor.Add("lightskyblue", "#87CEFA");
                    m_SVGColor.Add("lightslategray", "#778899");
                    m_SVGColor.Add("lightslategrey", "#778899");
                    m_SVGColor.Add("lightsteelblue", "#B0C4DE");
                    m_SVGColor.Add("lightyellow", "#FFFFE0");
                    m_SVGColor.Add("lime", "#00FF00");
                    m_SVGColor.Add("limegreen", "#32CD32");
                    m_SVGColor.Add("linen", "#FAF0E6");
                    // Alias of "fuchsia"; both names return "#FF00FF", so a reverse search by
                    // value finds two keys here.
                    m_SVGColor.Add("magenta", "#FF00FF");
                    m_SVGColor.Add("maroon", "#800000");
                    m_SVGColor.Add("mediumaquamarine", "#66CDAA");
                    m_SVGColor.Add("mediumblue", "#0000CD");
                    m_SVGColor.Add("mediumorchid", "#BA55D3");
                    m_SVGColor.Add("mediumpurple", "#9370DB");
                    m_SVGColor.Add("mediumseagreen", "#3CB371");
                    m_SVGColor.Add("mediumslateblue", "#7B68EE");
                    m_SVGColor.Add("mediumspringgreen", "#00FA9A");
                    m_SVGColor.Add("mediumturquoise", "#48D1CC");
                    m_SVGColor.Add("mediumvioletred", "#C71585");
                    m_SVGColor.Add("midnightblue", "#191970");
                    m_SVGColor.Add("mintcream", "#F5FFFA");
                    m_SVGColor.Add("mistyrose", "#FFE4E1");
                    m_SVGColor.Add("moccasin", "#FFE4B5");
                    m_SVGColor.Add("navajowhite", "#FFDEAD");
                    m_SVGColor.Add("navy", "#000080");
                    m_SVGColor.Add("oldlace", "#FDF5E6");
                    m_SVGColor.Add("olive", "#808000");
                    m_SVGColor.Add("olivedrab", "#6B8E23");
                    m_SVGColor.Add("orange", "#FFA500");
                    m_SVGColor.Add("orangered", "#FF4500");
                    m_SVGColor.Add("orchid", "#DA70D6");
                    m_SVGColor.Add("palegoldenrod", "#EEE8AA");
                    m_SVGColor.Add("palegreen", "#98FB98");
                    m_SVGColor.Add("paleturquoise", "#AFEEEE");
                    m_SVGColor.Add("palevioletred", "#DB7093");
                    m_SVGColor.Add("papayawhip", "#FFEFD5");
                    m_SVGColor.Add("peachpuff", "#FFDAB9");
                    m_SVGColor.Add("peru", "#CD853F");
                    m_SVGColor.Add("pink", "#FFC0CB");
                    m_SVGColor.Add("plum", "#DDA0DD");
                    m_SVGColor.Add("powderblue", "#B0E0E6 ");
                    m_SVGColor.Add("purple", "#800080 ");
                    m_SVGColor.Add("red", "#FF0000");
                    m_SVGColor.Add("rosybrown", "#BC8F8F");
                    m_SVGColor.Add("royalblue", "#4169E1");
                    m_SVGColor.Add("saddlebrown", "#8B4513");
                    m_SVGColor.Add("salmon", "#FA8072");
                    m_SVGColor.Add("sandybrown", "#F4A460");
                    m_SVGColor.Add("seagreen", "#2E8B57");
                    m_SVGColor.Add("seashell", "#FFF5EE");
                    m_SVGColor.Add("sienna", "#A0522D");
                    m_SVGColor.Add("silver", "#C0C0C0");
                    m_SVGColor.Add("skyblue", "#87CEEB");
                    m_SVGColor.Add("slateblue", "#6A5ACD");
                    m_SVGColor.Add("slategray", "#708090");
                    m_SVGColor.Add("slategrey", "#708090");
                    m_SVGColor.Add("snow", "#FFFAFA");
                    m_SVGColor.Add("springgreen", "#00FF7F");
                    m_SVGColor.Add("steelblue", "#4682B4");
                    m_SVGColor.Add("tan", "#D2B48C");
                    m_SVGColor.Add("teal", "#008080");
                    m_SVGColor.Add("thistle", "#D8BFD8");
                    m_SVGColor.Add("tomato", "#FF6347");
                    m_SVGColor.Add("turquoise", "#40E0D0");
                    m_SVGColor.Add("violet", "#EE82EE");
                    m_SVGColor.Add("wheat", "#F5DEB3");
                    m_SVGColor.Add("white", "#FFFFFF");
                    m_SVGColor.Add("whitesmoke", "#F5F5F5");
                    m_SVGColor.Add("yellow", "#FFFF00");
                    m_SVGColor.Add("yellowgreen", "#9ACD32");

                }

                // Returns the same Hashtable on every read after the first.
                return m_SVGColor;
            }
        }

        /// <summary>
        /// Backing store for SystemColor; it is null until the first read.
        /// </summary>
        private static Hashtable m_SystemColor;

        /// <summary>
        /// Maps lowercase names to hexadecimal text written with a "0x" prefix, not to numbers. The
        /// first 25 entries rise by one in the order listed, from "0x80000000" to "0x80000018".
        /// Each of those exceeds int.MaxValue (0x80000000 is 2147483648 against 2147483647), so
        /// parsing needs an unsigned or 64-bit type. Convert.ToUInt32(value, 16) accepts the prefix
        /// and gives 2147483648 for the first entry.
        /// </summary>
        public static Hashtable SystemColor
        {
            get
            {
                // Built on first read, in the same way as the other tables.
                if (m_SystemColor == null)
                {
                    m_SystemColor = new Hashtable();
                    // Keys are lowercase and looked up case-sensitively, as in SVGColor. A missing
                    // key returns null from the indexer.
                    m_SystemColor.Add("scrollbar", "0x80000000");
                    m_SystemColor.Add("background", "0x80000001");
                    m_SystemColor.Add("activecaption", "0x80000002");
                    m_SystemColor.Add("inactivecaption", "0x80000003");
                    m_SystemColor.Add("menu", "0x80000004");
                    m_SystemColor.Add("window", "0x80000005");
                    m_SystemColor.Add("windowframe", "0x80000006");
                    m_SystemColor.Add("menutext", "0x80000007");
                    m_SystemColor.Add("windowtext", "0x80000008");
                    m_SystemColor.Add("captiontext", "0x80000009");
                    m_SystemColor.Add("activeborder", "0x8000000A");
                    m_SystemColor.Add("inactiveborder", "0x8000000B");
                    m_SystemColor.Add("appworkspace", "0x8000000C");
                    m_SystemColor.Add("highlight", "0x8000000D");
                    m_SystemColor.Add("highlighttext", "0x8000000E");
                    m_SystemColor.Add("buttonface", "0x8000000F");
                    m_SystemColor.Add("buttonshadow", "0x80000010");
                    m_SystemColor.Add("graytext", "0x80000011");
                    m_SystemColor.Add("buttontext", "0x80000012");
                    m_SystemColor.Add("inactivecaptiontext", "0x80000013");
                    m_SystemColor.Add("buttonhighlight", "0x80000014");
                    m_SystemColor.Add("threeddarkshadow", "0x80000015");
                    m_SystemColor.Add("threedlightshadow", "0x80000016");
                    m_SystemColor.Add("infotext", "0x80000017");
                    m_SystemColor.Add("infobackground", "0x80000018");
                    // These three keys map to a zero-length string instead of "0x" text. A caller
                    // that converts values must test for an empty string before parsing; a null
                    // check alone won't catch these.
                    m_SystemColor.Add("threedface", "");
                    m_SystemColor.Add("threedhighlight", "");
                    m_SystemColor.Add("threedshadow", "");

                }

                // Returns the cached Hashtable, which holds 28 keys, 25 of them with hex text.
                return m_SystemColor;
            }
        }
    }
}
