/*
 * Defines a knowledge-base object type for themes, made of styles, fonts, colors, dependant-images
 * and documentation parts, with static lookups by id, name, guid and key. The ThemeType property
 * selects a smart-device or CSS type-info object, which is built lazily and discarded when
 * ThemeType changes. Before a save, entities are synced from the styles part; after it, entities
 * of removed elements are deleted and, for Web themes, the generated source file is written, with
 * any failure logged instead of rethrown. A write is skipped when the same output key was already
 * written after the theme's timestamp and after every referenced object's timestamp. After a
 * write, referenced font files are copied next to it. CSS import updates matching styles and
 * creates nested styles for the other selectors, then saves the theme.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Objects.Themes.Helpers;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Wiki;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

using g = CaldaTro.Common;


namespace CaldaTro.Common.Objects
{
	[KBObjectDescriptor("DFB0D296-C655-420e-8163-418FF6354FB6", "Theme", "Theme","CaldaTro.Common.Resources.Images, Theme",
		Namespace="Themes", Flags=ObjectTypeFlags.None, ModuleAssociation=ModuleAssociation.PerObject, CacheType=ObjectCacheType.Disk)]
	[KBObjectComposition(true,	typeof(ThemeStylesPart), typeof(ThemeFontsPart), typeof(ThemeColorsPart), 
								typeof(ThemeDependantImagesVirtualPart), typeof(DocumentationPart))]
	[ObjectPropertyDefinition("Theme", DefinitionLoader="CaldaTro.Resolvers.ThemeDefinitionLoader, CaldaTro.Resolvers")]
	[KmwElement(Name="Object")]
	[Guid("C804FDBD-7C0B-440d-8527-4316C92649A6")]

	public class Theme : KBObject, IDescriptive
	{
		static internal readonly Guid DefaultThemeId = new Guid("E7A43DE7-1873-4898-B29D-53B579F2EA9A");
		public const int ElementEntityReferenceLinkType = 20;
		/// <summary>
		/// Cached type info; null means the next TypeInfo access rebuilds it from Type.
		/// </summary>
		private ThemeTypeInfo m_GeneralInfo;
		/// <summary>
		/// Maps an output key "path,basePath,designerPath" to the UTC time it was last written, so
		/// ShouldGenerateFile can skip unchanged output; entries live only in this instance's
		/// memory.
		/// </summary>
		private readonly Dictionary<string, DateTime> m_GeneratedFile = new Dictionary<string, DateTime>();

		public Theme(KBModel model) : base(model, typeof(Theme).GUID) { }
		public static Theme Create(KBModel model)
		{
			return KBObject.Create<Theme>(model);
		}
		public static Theme Get(KBModel model, int id)
		{
			Theme theme = model.GetObjects<Theme>().Get(id);
			return theme;
		}
		public static Theme Get(KBModel model, string name)
		{
			QualifiedName qn = new QualifiedName(ObjClass.Theme, name);
			return model.GetObjects<Theme>().Get(qn);
		}
		public static EntityKey GetKey(KBModel model, string name)
		{
			QualifiedName qn = new QualifiedName(ObjClass.Theme, name);
			return model.GetObjects<Theme>().GetKey(qn);
		}
		public static Theme Get(KBModel model, Guid guid)
		{
			return model.GetObjects<Theme>().Get(guid);
		}
		public static IEnumerable<Theme> GetAll(KBModel model)
		{
			return model.GetObjects<Theme>();
		}
		/// <summary>
		/// The as cast yields null rather than throwing when the stored part is not of the expected
		/// type.
		/// </summary>
		public ThemeStylesPart ThemeStyles { get { return this.Parts[PartType.ThemeStyles] as ThemeStylesPart; } }
		public ThemeFontsPart ThemeFonts { get { return this.Parts[PartType.ThemeFonts] as ThemeFontsPart; } }
		public ThemeColorsPart ThemeColors { get { return this.Parts[PartType.ThemeColors] as ThemeColorsPart; } }
		public ThemeDependantImagesVirtualPart ThemeDependantImagesVirtualPart { get { return this.Parts[PartType.ThemeDependantImagesVirtualPart] as ThemeDependantImagesVirtualPart; } }
		public DocumentationPart Documentation { get { return this.Parts[PartType.Documentation] as DocumentationPart; } }

		protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
		{
			// Acts only when ThemeType really differs from the old value; clearing the cache makes
			// the next TypeInfo access build the info for the new type, and styles and fonts are
			// then re-initialized.
			if (args.Name == "ThemeType" && !Object.Equals(args.OldValue, this.GetPropertyValue("ThemeType")))
			{
				TypeInfo = null;
				this.Parts.Get<ThemeStylesPart>().InitializeStyles();
				this.Parts.Get<ThemeFontsPart>().Initialize();
			}
			base.OnPropertyValueChanged(args);
		}

		public ThemeTypeInfo TypeInfo
		{
			get
			{
				// Built on first access: Smartdevice themes get ThemeSDTypeInfo, while Web and
				// Bootstrap both get ThemeCSSTypeInfo.
				if (m_GeneralInfo == null)
				{
					if (this.Type == CaldaTro.Common.Properties.Theme.Type_Enum.Smartdevice)
						m_GeneralInfo = new ThemeSDTypeInfo(this);
					else
						m_GeneralInfo = new ThemeCSSTypeInfo(this);
				}
				return m_GeneralInfo;
			}
			private set
			{
				m_GeneralInfo = value;
			}
		}

		public CaldaTro.Common.Properties.Theme.Type_Enum Type
		{
			get
			{
				switch (this.GetPropertyValue<string>("ThemeType"))
				{
					case "idSD":
						return CaldaTro.Common.Properties.Theme.Type_Enum.Smartdevice;
					case "idWeb":
						return CaldaTro.Common.Properties.Theme.Type_Enum.Web;
					case "idBootstrap":
						return CaldaTro.Common.Properties.Theme.Type_Enum.Bootstrap;
					default:
						// Any ThemeType other than idSD, idWeb or idBootstrap throws, and so do TypeInfo and
						// saving, which depend on it.
						throw new System.IndexOutOfRangeException();
				}
			}
		}

		public override int SignificantNameLength
		{
			get
			{
				// The significant name length is read from the model's OBJNAME_LEN property, not
				// from this object.
				return Model.GetPropertyValue<int>("OBJNAME_LEN");
			}
		}

		[KmwElement]
		public string BaseImagePath
		{
			get
			{
				return this.GetPropertyValue<string>(PropertyNames.BaseImagePath);
			}
			set
			{
				this.SetPropertyValue(PropertyNames.BaseImagePath, value);
			}
		}

		[KmwElement]
		public string TemplateName
		{
			get
			{
				return this.GetPropertyValue<string>(PropertyNames.TemplateName);
			}
			set
			{
				this.SetPropertyValue(PropertyNames.TemplateName, value);
			}
		}

		#region IDescriptive Members

		string IDescriptive.Type { get { return Resources.Messages.ThemeDescriptiveType; } }
		string IDescriptive.Description { get { return this.Name; } }

		#endregion IDescriptive Members

		protected override void OnBeforeSaveEntity(EntityEventArgs args)
		{
			// Synchronizes entities from the styles part before the entity is saved.
			ThemeEntitiesHelper.UpdateFromThemeStylesPart(this.ThemeStyles);
		}

		protected override void OnAfterSaveEntity(EntityEventArgs e)
		{
			ThemeEntitiesHelper.TryDeleteEntitiesFromRemovedThemeElements(this.ThemeStyles);
			try
			{
				// Only Web themes write a generated source file on save; its name comes from the
				// type info, the KB location and the theme name.
				if (Type == CaldaTro.Common.Properties.Theme.Type_Enum.Web)
				{
					WriteSourceToFile(TypeInfo.GetGeneratedFileName(this.KB.Location, this.Name));
				}
			}
			catch (Exception ex)
			{
				//Unexpected exception happened while trying to save the theme sources. Supress it, as we don't want the object not to have been saved...
				ExceptionManager.LogException(ex);
			}
		}

		public void WriteSourceToFile(string location)
		{
			WriteSourceToFile(location, string.Empty);
		}
		public void WriteSourceToFile(string location, string basePath)
		{
			WriteSourceToFile(location, basePath, false);
		}
		public void WriteSourceToFile(string path, string basePath, bool designerPath)
		{
			// The key combines all three arguments, so one path written with another base path or
			// designer flag is tracked separately; path "out.css", empty base path and false give
			// "out.css,,False".
			string key = string.Format("{0},{1},{2}", path, basePath, designerPath);
			if (!ShouldGenerateFile(key))
				return;
			// FileMode.Create truncates an existing file; the writer uses the type info's
			// encoding, and WriteSource sets the path properties before the type info writes the
			// content.
			using (FileStream file = new FileStream(path, FileMode.Create))
			{
				using (TextWriter writer = new StreamWriter(file, this.TypeInfo.SourceEncoding))
				{
					WriteSource(writer, basePath, designerPath, TypeInfo.WriteSource);
				}
			}
			// The time is recorded only after the streams close without an exception, so a failed
			// write is attempted again next time.
			m_GeneratedFile[key] = DateTime.UtcNow;
			WriteFontFiles(path);
		}
		private bool ShouldGenerateFile(string key)
		{
			DateTime last;
			// Regenerates when the key was never written, when the theme's Timestamp is later than
			// the last write, or when any referenced object changed; last write 10:00 with
			// Timestamp 10:05 gives true.
			return !m_GeneratedFile.TryGetValue(key, out last) || last < Timestamp || ReferencesChanged(last);
		}
		private void WriteFontFiles(string path)
		{
			// Does nothing without a fonts part; each font whose reference resolves to a wiki file
			// object has its blob saved beside the output file under the blob's FileName, with
			// CopyCondition.Newer.
			if (Parts.ContainsKey(typeof(ThemeFontsPart).GUID))
			{
				foreach (ThemeFont font in this.ThemeFonts.Fonts)
				{
					KBObjectReference reference = font.FileReference;
					if (reference != null)
					{
						KBObject obj = reference.GetKBObject(this.Model);
						if (obj != null && obj is WikiFileKBObject)
						{
							WikiFileKBObject wikiFile = obj as WikiFileKBObject;
							string destinationPath = System.IO.Path.Combine(new FileInfo(path).DirectoryName, wikiFile.BlobPart.GetPropertyValueString("FileName"));
							BlobKBObjectHelper.SaveWikiBlobPartFile(wikiFile.BlobPart, destinationPath, CopyCondition.Newer);
						}
					}
				}
			}
		}
		public void WriteCssSourceToFile(string path)
		{
			WriteCssSourceToFile(path, string.Empty, false);
		}
		public string GetCssSource(string basePath)
		{
			// BasePath is set on the object before the styles part produces the CSS and stays set
			// afterwards.
			this["BasePath"] = basePath;
			return this.ThemeStyles.GetCssSource();
		}

		public void WriteCssSourceToFile(string path, string basePath, bool designerPath)
		{
			// Same key format and skip rule as WriteSourceToFile, but here the type info writes
			// the file itself from the path arguments.
			string key = string.Format("{0},{1},{2}", path, basePath, designerPath);
			if (!ShouldGenerateFile(key))
				return;
			SetPathProperties(basePath, designerPath);
			TypeInfo.GenerateCSSFile(path, basePath, designerPath);
			m_GeneratedFile[key] = DateTime.UtcNow;
			WriteFontFiles(path);
		}

		public void ImportCss(string path)
		{
			CssParser parser = new CssParser();
			parser.AddStyleSheet(path);

			// Marking a selector processed keeps it out of AddNewClasses, even when it had too few
			// attributes to be imported.
			foreach (KeyValuePair<string, CssParser.StyleClass> style in parser.Styles)
			{
				foreach (ThemeStyle themestyle in GetThemeStylesByName(style.Key))
				{
					style.Value.Processed = true;
					if (style.Value.Attributes.Count > 1) //if has other attributes than class/id
					{
						themestyle.ImportCss(style.Value);
					}
				}
			}

			// The filter runs lazily while AddNewClasses iterates, so selectors matched above are
			// excluded.
			AddNewClasses(parser.Styles.Values.Where(x => !x.Processed));
			UnprocessedClasses(parser.Styles.Values.Where(x => !x.Processed));

			this.Save();
		}

		private IEnumerable<ThemeStyle> GetThemeStylesByName(string name)
		{
			string[] tempnames;
			// Selectors with '>', '<' or '+' are kept whole; others are split on spaces and
			// commas, so ".a .b, #c" yields ".a", ".b" and "#c", and one leading '.' or '#' is
			// then stripped.
			if (name.Contains('>') || name.Contains('<') || name.Contains('+'))
				tempnames = new string[] { name };
			else
				tempnames = name.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries); //split it as can contain more than one

			foreach (string tempname in tempnames)
			{
				string normalizedName = tempname;
				if (normalizedName.StartsWith(".") || normalizedName.StartsWith("#"))
					normalizedName = normalizedName.Substring(1);

				// Matching ignores case and takes the first style of that name anywhere in the
				// styles part; a token without a match yields nothing.
				ThemeStyle currentStyle = this.ThemeStyles.GetAllStyles().FirstOrDefault(t => t.Name.ToLower() == normalizedName.ToLower());
				if (currentStyle != null)
					yield return currentStyle;
			}
		}

		public event EventHandler<PropertyBagEventArgs> OnThemeStyleCreated;
		/// <summary>
		/// Selectors starting with '@' are skipped. Each token of a selector nests under the
		/// previous one, so ".a .b" finds or creates style a at the top level and b under a.
		/// </summary>
		private void AddNewClasses(IEnumerable<CssParser.StyleClass> classes)
		{
			foreach (var style in classes)
			{
				if (!style.Name.StartsWith("@"))
				{
					ThemeStyle parent = null;

					IEnumerable<string> tempnames;
					if (style.Name.Contains('>') || style.Name.Contains('<') || style.Name.Contains('+'))
						tempnames = new string[] { style.Name };
					else
						tempnames = style.Name.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries); //split it as can contain more than one

					foreach (string tempname in tempnames)
					{
						string className = tempname;
						if (className.StartsWith(".") || className.StartsWith("#"))
							className = className.Substring(1);

						ThemeStyle currentStyle = null;

						//Get it if exists, search only the parents
						foreach (ThemeStyle t in this.ThemeStyles.GetAllStyles().Where(t => t.Name.ToLower() == className.ToLower()))
						{
							if (t.Parent == parent)
							{
								currentStyle = t;
								break;
							}
						}

						bool isNewStyle = currentStyle == null;
						if (currentStyle == null) //not found, create new one
						{
							// The new style's kind follows the token's prefix: '.' gives a class
							// style, '#' an id style, anything else an element style.
							if (tempname.StartsWith("."))
							{
								currentStyle = new ClassThemeStyle(this.ThemeStyles, parent);
							}
							else if (tempname.StartsWith("#"))
							{
								currentStyle = new IdThemeStyle(this.ThemeStyles, parent);
							}
							else
							{
								currentStyle = new ElementThemeStyle(this.ThemeStyles, parent);
							}
							currentStyle.Name = className;
						}

						currentStyle.ImportCss(style);
						// Only a newly created style is added to the collection here. Each part
						// also gets all of the selector's attributes through ImportCss.
						if (isNewStyle)
						{
							if (parent == null)
								this.ThemeStyles.Styles.Add(currentStyle);
							else
								parent.Styles.Add(currentStyle);
						}

						parent = currentStyle; //change it for next iteration
						style.Processed = true;

						// The event fires for every token, for reused styles as well as new ones.
						if (OnThemeStyleCreated != null)
						{
							OnThemeStyleCreated(this, new PropertyBagEventArgs(currentStyle, parent));
						}
					}
				}
			}
		}

		private void UnprocessedClasses(IEnumerable<CssParser.StyleClass> classes)
		{
		}

		private bool ReferencesChanged(DateTime genDate)
		{
			// Resolves each reference target and returns true if any existing target has a
			// Timestamp later than genDate; targets that do not resolve are ignored.
			return GetReferences()
				.Select(entityReference => KBObject.Get(Model, entityReference.To))
				.Any(obj => obj != null && obj.Timestamp > genDate);
		}
		private void WriteSource(TextWriter writer, string basePath, bool designerPath, Action<TextWriter> writeSource)
		{
			SetPathProperties(basePath, designerPath);
			writeSource(writer);
		}
		private void SetPathProperties(string basePath, bool designerPath)
		{
			// These properties stay set on the object after generation, so each write sets them
			// again first.
			this["UseDesignerPath"] = designerPath;
			this["BasePath"] = basePath;
		}

		public void WriteAsTemplateToFile(string path)
		{
			ThemeHelper.WriteAsTemplateToFile(this, path);
		}

		public void SaveImagesTo(string path)
		{
			this.ThemeStyles.SaveImagesTo(path);
		}

		public string GetGeneratedFileName(string location)
		{
			return TypeInfo.GetGeneratedFileName(location, this.Name);
		}

		private static class PropertyNames
		{
			internal const string BaseImagePath = "ThemeBaseImagePath";
			internal const string TemplateName = "ThemeTemplateName";
		}

		internal static IEnumerable<string> GetThemeTypes(KBObject kbObject)
		{
			// A theme yields only its own ThemeType. A web or smart-device object yields idWeb
			// and/or idSD to match its type; null or any other object yields both idWeb and idSD.
			if (kbObject != null)
			{
				if (kbObject is Theme)
				{
					yield return kbObject.GetPropertyValue<string>("ThemeType");
					yield break;
				}
				else if (ObjClass.IsWebType(kbObject.Type) || KBObjectHelper.IsSDObject(kbObject.Type))
				{
					if (ObjClass.IsWebType(kbObject.Type))
						yield return "idWeb";
					if (!KBObjectHelper.IsSDObject(kbObject.Type))
						yield break;
					yield return "idSD";
					yield break;
				}
			}
			yield return "idWeb";
			yield return "idSD";
		}
		
		public void UnloadParts()
		{
			// Unloading is done by reloading the parts.
			this.ReloadParts();
		}
	}
}
