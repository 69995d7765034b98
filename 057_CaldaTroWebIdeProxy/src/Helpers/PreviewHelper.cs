/*
 * Builds an HTML preview for a theme style. It picks an embedded HTML template by the style's base
 * class name, or a default one, and reads it once into a static cache. It then fills the
 * template's {0} placeholder with a generated CSS class name and {1} with the style's CSS rule
 * renamed to that class. Any exception is logged and gives an empty string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using CaldaTro.Common.Objects.Themes;

namespace CaldaTro.WebIdeProxy.Helpers
{
    internal static class PreviewHelper
    {
        
        /// <summary>
        /// Template text keyed by the short resource name, which is the base class name or
        /// "HtmlDefault", not the full resource path.
        /// </summary>
        private static Dictionary<String, String> m_HtmlPreview;
        private static Dictionary<String, String> m_MapResources;
        private static Dictionary<String, String> HtmlPreview
        {
            get
            {
                if (m_HtmlPreview == null)
                {
                    m_HtmlPreview = new Dictionary<string, string>();
                }
                return m_HtmlPreview;
            }
        }
        private static Dictionary<String, String> MapResources
        {
            get
            {
                if (m_MapResources == null)
                {
                    m_MapResources = new Dictionary<string, string>();
                }
                return m_MapResources;
            }
        }
        internal static string GetPreviewHtmlSource(ThemeStyle themeStyle)
        {
            try
            {
                // Styles that are not class styles all share the default template.
                String sResource = "HtmlDefault";
                if (themeStyle is GxClassThemeStyle)
                {
                    sResource = themeStyle.BaseClassName;
                }

                // Example: a class style whose BaseClassName is "Button" maps to
                // "CaldaTro.WebIdeProxy.Resources.ThemeEditor.Button.html.preview".
                String sResourceName = String.Format(CultureInfo.InvariantCulture,
                    "CaldaTro.WebIdeProxy.Resources.ThemeEditor.{0}.html.preview", sResource);

                if (!HtmlPreview.ContainsKey(sResource))
                {
                    Assembly oAssembly = Assembly.GetExecutingAssembly();
                    Stream oStream = oAssembly.GetManifestResourceStream(sResourceName);

                    // Nothing is cached when the resource is missing, so each later call looks it
                    // up again.
                    if (oStream == null)
                    {
                        return String.Empty;
                    }

                    oStream.Seek(0, SeekOrigin.Begin);
                    byte[] abyResource = new byte[oStream.Length];
                    oStream.Read(abyResource, 0, abyResource.Length);
                    string preview = System.Text.Encoding.UTF8.GetString(abyResource);
                    HtmlPreview.Add(sResource, preview);
                }
                String sPreview = HtmlPreview[sResource];

                //reemplazo el nombre de la clase
                string cssClass = string.Format("CLSPREVIEW{0}", themeStyle.Name);
                // This is a literal Replace rather than String.Format, so other braces in the
                // template HTML are left as they are. Example: style Name "Title" gives class
                // "CLSPREVIEWTitle".
                sPreview = sPreview.Replace("{0}", cssClass);

                //recupero la cadena css y a este le saco la clase heredada y reemplazo por el nombre de CLASSPREVIEW
                string csscadena = RemoveInherited(themeStyle.GetStyleRule(false, null));
                // After RemoveInherited cuts the selector list down to its first selector, every
                // ".Title" in the rule becomes ".CLSPREVIEWTitle". This makes the preview CSS
                // apply to the template's element.
                csscadena = csscadena.Replace("." + themeStyle.Name, "." + cssClass);
                sPreview = sPreview.Replace("{1}", csscadena);
                return sPreview;
            }
            catch (Exception e)
            {
                GxUtil.LogException(e);
                return string.Empty;
            }
        }

        /// <summary>
        /// Keeps only the first selector of a comma-separated selector list and drops the character
        /// just before "{". Example: ".A, .B {color:red}" has "{" at 7, so selector is ".A, .B" and
        /// the rest is "{color:red}"; the comma then gives ".A{color:red}". A rule without a comma
        /// comes back unchanged. A rule without "{" throws, and the caller turns that into an empty
        /// preview.
        /// </summary>
        private static string RemoveInherited(string rule)
        {
            string selector = rule.Substring(0, rule.IndexOf("{") - 1);
            string otros = rule.Substring(selector.Length + 1);
            if (selector.Contains(","))
            {
                selector = selector.Substring(0, selector.IndexOf(","));
                return selector + otros;
            }
            else
                return rule;
        }


    }
}
