/*
 * Represents one font of a theme fonts part and turns its values into a CSS @font-face rule. Each
 * value is kept in a named property (gxfont_name, gxfont_file and so on), and the typed properties
 * only read and write those entries. The constructor links the font to its part, seeds the Model
 * and object context properties, and subscribes to property changes so that every edit calls the
 * part's OnDataChanged. WriteFontRule asks GetFontRuleContent for the body of the rule. That
 * method walks the property definitions, maps each one to a CSS descriptor, resolves the font file
 * reference to the stored file name, and keeps only values that differ from their defaults.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common;
using System.IO;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects.Themes.Serialization;
using CaldaTro.Common.Wiki;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Objects.Themes.Engine;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Services;
using Jalnora.Common.Diagnostics;

namespace CaldaTro.Common.Objects.Themes
{
	[ObjectPropertyDefinition("GXThemeFont", DefinitionLoader="CaldaTro.Resolvers.GXThemeFontDefinitionLoader, CaldaTro.Resolvers")]	
	[KmwElement(SerializeProperties=false)]
	public class ThemeFont : PropertiesObject, IDescriptive
    {
        private const string SIMPLE_PROP_TEMPLATE = "\t{0}: {1};";
        private const string QUOTED_PROP_TEMPLATE = "\t{0}: '{1}';";
        private const string SRC_PROP_TEMPLATE = "\t{0}: url('{1}');";
        /// <summary>
        /// Holds the owning part only weakly, so Part returns null if it was never set or the part
        /// has been collected.
        /// </summary>
        private WeakReference m_part;
		#region Constructor
		public ThemeFont(ThemeFontsPart part) 
		{
			Part = part;
			Initialize();
		}
		protected virtual void Initialize()
        {
			// These context entries are set on every Initialize, including after Reset, because
			// Reset clears them along with the other values.
			this["Model"] = Part.Model;
			this["EldeRenObject"] = Part.KBObject;
			// This handler makes every property change mark the owning part's data as changed.
			this.PropertyValueChanged += new PropertyValueChangedHandler(ThemeFont_PropertyValueChanged);
		}
        private void ThemeFont_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
        {
            Part.OnDataChanged(sender, null);
        }
        public override void Reset()
        {
            base.Reset();
            // The handler is removed before Initialize adds it again, so only one subscription
            // remains after each Reset. Removal with a new delegate works because delegates
            // compare equal by target and method.
            this.PropertyValueChanged -= new PropertyValueChangedHandler(ThemeFont_PropertyValueChanged);
            Initialize();
        }
        #endregion 

		#region Properties

		public ThemeFontsPart Part
		{
            get
            {
                if (m_part == null || m_part.IsAlive == false)
                    return null;
                return m_part.Target as ThemeFontsPart;
            }
            private set
            {
                m_part = new WeakReference(value);
            }
		}
        [KmwElement(Type = KmwElementType.Inner)]
        public string Name
        {
            // A missing value is read through GetPropertyValueString; the rule writer compares
            // that string against the default text.
            get { return GetPropertyValueString("gxfont_name"); }
            set { this.SetPropertyValue("gxfont_name", value); }
        }
        public KBObjectReference FileReference
        {
            // Holds a reference to the font file object, not the file name. GetFontRuleContent
            // resolves it to the name it writes.
            get { return GetPropertyValue("gxfont_file") as KBObjectReference; }
            set { this.SetPropertyValue("gxfont_file", value); }
        }
        public string Strech
        {
            // The property keeps the "strech" spelling, but the rule writer emits it as the CSS
            // descriptor font-stretch.
            get { return GetPropertyValueString("gxfont_strech"); }
            set { this.SetPropertyValue("gxfont_strech", value); }
        }
        public string Style
        {
            get { return GetPropertyValueString("gxfont_style"); }
            set { this.SetPropertyValue("gxfont_style", value); }
        }
        public string Weight
        {
            get { return GetPropertyValueString("gxfont_weight"); }
            set { this.SetPropertyValue("gxfont_weight", value); }
        }
        public string Unicode
        {
            get { return GetPropertyValueString("gxfont_unicode"); }
            set { this.SetPropertyValue("gxfont_unicode", value); }
        }

        /// <summary>
        /// Returns the font itself, so the custom serializer writes its property bag under a
        /// "Properties" element instead of the default serialization, which is turned off on the
        /// class.
        /// </summary>
        [KmwElement(Name = "Properties", CustomSerializerType = typeof(ThemeFontPropertiesKmwSerializer))]
        public PropertiesObject Data
        {
            get { return this; }
        }
		#endregion
        #region Private Methods
        internal object GetPropertyOwner(PropertyDescriptor pd)
        {
            // With a null descriptor, GetFontRuleContent uses this to reach the PropertyManager
            // that owns the definitions.
            return ((ICustomTypeDescriptor)this).GetPropertyOwner(pd);
        }
        public virtual void WriteFontRule(TextWriter writer)
        {
            string fontRuleContent = GetFontRuleContent();
            if (fontRuleContent.Length > 0)
            {
                writer.WriteLine("@font-face");
                writer.WriteLine("{");
                writer.Write(fontRuleContent);
                writer.WriteLine("}");
            }
        }
        protected string GetFontRuleContent()
        {
            StringBuilder fontStyleRuleContent = new StringBuilder();
            // The cast assumes the owner returned for a null descriptor is a PropertyManager; any
            // other type throws here.
            PropertyManager pm = (PropertyManager)GetPropertyOwner(null);
            foreach (PropDefinition pd in pm.GetPropertiesDefinitions())
            {
                // Values are single-quoted by default; the file uses url('...') and the weight is
                // unquoted. For example, a name of MyFont gives "\tfont-family: 'MyFont';" and a
                // weight of bold gives "\tfont-weight: bold;".
                string prop_template = QUOTED_PROP_TEMPLATE;
                string css_prop_name = string.Empty;
                switch (pd.Name)
                {
                    case "gxfont_name":
                        css_prop_name = "font-family";
                        break;
                    case "gxfont_file":
                        prop_template = SRC_PROP_TEMPLATE;
                        css_prop_name = "src";
                        break;
                    case "gxfont_style":
                        css_prop_name = "font-style";
                        break;
                    case "gxfont_strech":
                        css_prop_name = "font-stretch";
                        break;
                    case "gxfont_weight":
                        prop_template = SIMPLE_PROP_TEMPLATE;
                        css_prop_name = "font-weight";
                        break;
                    case "gxfont_unicode":
                        css_prop_name = "unicode-range";
                        break;
                    default:
                        // Any definition outside these six names aborts the whole rule, so adding
                        // a font property definition needs a matching case here.
                        throw new InvalidOperationException("New property found: " + pd.Name);
                }

                //processing property values.
                string propValue = GetPropertyValueString(pd.Name);
                if (pd.Name == "gxfont_file")
                {
                    // The string value of the file property is replaced by the blob's FileName
                    // when the reference points to a wiki file object; otherwise the plain string
                    // value is kept.
                    KBObjectReference file = GetPropertyValue<KBObjectReference>("gxfont_file");
                    if (file == null)
                        continue; //without font file we can't show the font, but we need to load all the properties

                    KBObject fileKBObject = file.GetKBObject(this.Part.Model);
                    if (fileKBObject is WikiFileKBObject)
                    {
                        WikiFileKBObject fileKbObject = fileKBObject as WikiFileKBObject;
                        propValue = fileKbObject.BlobPart.GetPropertyValueString("FileName");
                    }
                }

                // Defaults are compared as text; a null default counts as the empty string, so an
                // empty value with no default is left out.
                object defaultProp = pd.GetDefaultValue(pm);
                string defaultValue = string.Empty;
                if(defaultProp != null)
                    defaultValue = defaultProp.ToString();
                //only writes what is defined and no default.
                if (!string.Equals(propValue, defaultValue) || pd.HasFlag("SendDefaultToCss"))
                {
                    // A line is written when the value differs from its default text, or when the
                    // definition carries the SendDefaultToCss flag, even for a default value.
                    // Formatting uses the invariant culture.
                    fontStyleRuleContent.AppendLine(string.Format(CultureInfo.InvariantCulture, prop_template, css_prop_name, propValue));
                }
            }

            return fontStyleRuleContent.ToString();
        }
        #endregion Private Methods

        /// <summary>
        /// Members used for display: a fixed kind label, and the font name as its description.
        /// </summary>
        public string Type
        {
            get { return "Font"; }
        }

        public string Description
        {
            get { return Name; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }
    }
    /// <summary>
    /// A plain typed collection of palette colors that adds nothing to the base collection.
    /// </summary>
    public class ThemePaletteColorCollection : BaseCollection<PaletteColor>
    {
        public ThemePaletteColorCollection()
            : base()
        {
        }
    }
}
