/*
 * Chooses theme behaviour by theme type. The abstract base keeps the owning theme and a list of
 * predefined class names that is loaded on first use. The web subclass writes CSS and the smart
 * device subclass writes JSON. Each subclass supplies its engine info resource, style categories,
 * source writer, source encoding, the extension added to generated file names, and CSS file
 * generation. The predefined classes come from the engine info XML, plus the theme styles that
 * user control extensions declare for the owner's theme type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.IO;
using CaldaTro.Common.Objects.Themes.Engine;
using Antlr4.StringTemplate;
using CaldaTro.Common.Objects.Themes.Helpers;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Objects.Themes
{
	public abstract class ThemeTypeInfo
	{
		#region private members
		/// <summary>
		/// Stays null until PredefinedClasses is first read.
		/// </summary>
		List<string> m_PredefinedClasses;
		#endregion
		
		internal abstract string GetPropertyAdditionalName();
		public abstract string GetEngineInfoResource();
		public abstract IEnumerable<string> GetCategories();
		internal abstract void WriteSource(TextWriter writer);
		internal abstract Encoding SourceEncoding { get; }
		public abstract string GetStyleCategory(ThemeStyle style);
        internal abstract void GenerateCSSFile(string path, string basePath, bool designerPath);
		
		#region Construction
		internal ThemeTypeInfo(Theme owner)
		{
			Owner = owner;
		}
		#endregion
		
		#region Properties
		protected Theme Owner
		{
			get;
			private set;
		}
		#endregion
		
		#region Public members
        /// <summary>
        /// Gets the full path of the file where the theme source will be generated.
        /// </summary>  
        public virtual string GetGeneratedFileName(string location, string name)
        {
            // Path.Combine ignores location when name is already a rooted path.
            return Path.Combine(location, name);
        }
		#endregion


        protected IEnumerable<string> PredefinedClasses
        {
            get
            {
                // Loaded on the first read only; later reads return the same list until
                // LoadPredefinedClasses is called again.
                if (m_PredefinedClasses == null)
                    LoadPredefinedClasses();
                return m_PredefinedClasses;
            }
        }

        protected virtual void LoadPredefinedClasses()
        {
            // The existing list is cleared before reloading, so calling this again does not add
            // the same names twice.
            if (m_PredefinedClasses == null)
                m_PredefinedClasses = new List<string>();
            else
                m_PredefinedClasses.Clear();
            XmlDocument engineInfoDocument = ThemesEngineInfo.GetEngineInfoDocument(GetEngineInfoResource());
            // Only the engine's predefined styles of type GxClass are taken. A matching node
            // without a Name attribute throws here.
            foreach (XmlNode node in engineInfoDocument.SelectNodes("ThemesEngine/PredefinedThemeStyles/ThemeStyle[@Type='GxClass']"))
                m_PredefinedClasses.Add(node.Attributes["Name"].Value);

            // user controls themes extensions.
            if (CalroRaServices.IsUserControlsManagerAvailable)
            {
                // Smart device themes use the smart device extensions and every other theme type
                // uses the web ones.
                List<Common.Services.IUserControlThemeExtension> uccxst = (this.Owner.Type == CaldaTro.Common.Properties.Theme.Type_Enum.Smartdevice ? CalroRaServices.UserControlsManager.SDThemesExtensions : CalroRaServices.UserControlsManager.WebThemeExtensions);
                foreach (Common.Services.IUserControlThemeExtension t in uccxst)
                {
                    // The extension path has no type filter, so every ThemeStyle that an extension
                    // declares is added, and names already in the list are added again.
                    foreach (XmlNode reg in t.ThemeDefinition.DocumentElement.SelectNodes("PredefinedThemeStyles/ThemeStyle"))
                    {
                        m_PredefinedClasses.Add(reg.Attributes["Name"].Value);
                    }
                }
            }
        }

        public virtual IEnumerable<string> GetPredefinedClasses()
        {
            return PredefinedClasses;
        }
	}

    internal class ThemeCSSTypeInfo : ThemeTypeInfo
    {
        private const string CategoryClasses = "Classes";
        private const string CategoryHTMLNodes = "Custom";
        private const string CategoryFonts = "Fonts";
        internal const string EmbbeddedResourceName = "CaldaTro.Common.Objects.Themes.Engine.EngineInfo.xml";

        internal ThemeCSSTypeInfo(Theme owner)
            : base(owner)
        {
        }

        public override string GetGeneratedFileName(string location, string name)
        {
            //appending .css to web themes only when name has no extension.
            if (String.IsNullOrEmpty(Path.GetExtension(name)))
                name = name + ".css";

            return base.GetGeneratedFileName(location, name);
        }

        internal override string GetPropertyAdditionalName()
        {
            return "Class";
        }

        public override string GetEngineInfoResource()
        {
            return EmbbeddedResourceName;
        }

        public override IEnumerable<string> GetCategories()
        {
            // Categories are returned in this order: classes, custom nodes, fonts.
            yield return CategoryClasses;
            yield return CategoryHTMLNodes;
            yield return CategoryFonts;
        }

        internal override void WriteSource(TextWriter writer)
        {
            Owner.ThemeStyles.WriteCssSource(writer, false);
        }

        internal override Encoding SourceEncoding
        {
            get
            {
                // Encoding.UTF8 carries a byte order mark preamble, unlike the smart device
                // encoding, which has none.
                return Encoding.UTF8;
            }
        }

        public override string GetStyleCategory(ThemeStyle style)
        {
            // Any style that is not a GxClassThemeStyle falls under the custom category; this
            // method never returns the fonts category.
            if (style is GxClassThemeStyle)
                return CategoryClasses;
            else
                return CategoryHTMLNodes;
        }

        internal override void GenerateCSSFile(string path, string basePath, bool designerPath)
        {
            // FileMode.Create replaces an existing file. Encoding.GetBytes adds no byte order
            // mark, so the file holds only the CSS text.
            using (FileStream fileStream = new FileStream(path, FileMode.Create))
            {
                byte[] content = Encoding.UTF8.GetBytes(Owner.ThemeStyles.GetCssSource(designerPath));
                fileStream.Write(content, 0, content.Length);
                fileStream.Close();
            }
        }
    }

    internal class ThemeSDTypeInfo : ThemeTypeInfo
    {
        private const string CategoryClasses = "Classes";
        private const string CategoryTransforms = "Transformations";
        internal const string EmbeddedResourceName = "CaldaTro.Common.Objects.Themes.Engine.EngineInfo_SD.xml";

        internal ThemeSDTypeInfo(Theme owner)
            : base(owner)
        {
        }

        public override string GetGeneratedFileName(string location, string name)
        {
            //appending .json only when name has no extension.
            if (String.IsNullOrEmpty(Path.GetExtension(name)))
                name = name + ".json";
            return base.GetGeneratedFileName(location, name);
        }

        internal override string GetPropertyAdditionalName()
        {
            return "SDClass";
        }

        public override string GetEngineInfoResource()
        {
            return EmbeddedResourceName;
        }

        public override IEnumerable<string> GetCategories()
        {
            yield return CategoryClasses;
            yield return CategoryTransforms;
        }

        internal override void WriteSource(TextWriter writer)
        {
            Owner.ThemeStyles.WriteJsonSource(writer);
        }

        internal override Encoding SourceEncoding
        {
            get
            {
                // UTF-8 without a byte order mark.
                return new UTF8Encoding(false);
            }
        }

        public override string GetStyleCategory(ThemeStyle style)
        {
            // Smart device themes put every style in the classes category; the transformations
            // category comes only from GetCategories.
            return CategoryClasses;
        }

        internal override void GenerateCSSFile(string path, string basePath, bool designerPath)
        {
            //For SD theme, CSS file is generated so we can help the theme editor in SD template.
            StyleMapper styleMapper = StyleMapper.FromTheme(Owner);
            // The CSS comes from the g_style template in SDThemeCSSTmpl.stg, filled with a
            // StyleMapper built from the owning theme.
            TemplateGroupFile stringTemplateGroup = new TemplateGroupFile(Path.Combine(PathHelper.TemplatesPath, "SDThemeCSSTmpl.stg"));
            Template rootTemplate = stringTemplateGroup.GetInstanceOf("g_style");
            if (rootTemplate == null)
                throw new Exception("Template 'g_style' not found.");

            rootTemplate.Add("style", styleMapper);

            // File.WriteAllText with Encoding.UTF8 writes a byte order mark, unlike the web
            // variant, which writes raw bytes.
            File.WriteAllText(path, rootTemplate.Render(), Encoding.UTF8);
        }
    }
}
