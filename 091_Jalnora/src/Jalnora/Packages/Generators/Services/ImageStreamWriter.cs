/*
 * Writes image metadata for generated applications in several formats: an INI-style text file,
 * YAML files, and JSON files per language, theme and platform. SWComposition holds the active
 * writers, and its static Create methods open files and add writers. Callers then send each header
 * and location through the composition, which forwards every call to every writer, and each writer
 * decides for itself whether the language, theme and image apply. PlatformData supplies a
 * platform's filter, file suffix and index writer. Close on the composition ends the JSON
 * documents and closes every file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.IO;
using Jalnora.Udm.Framework;
using Jalnora.Specifier.Helper;

namespace Jalnora.Packages.Generators.Services
{
	/// <summary>
	/// Base for image writers. The default members do nothing, so a subclass overrides only the
	/// outputs it produces, and SWComposition can call every member on every writer.
	/// </summary>
	class ImageStreamWriter : StreamWriter
	{
		protected ImageStreamWriter(string path, bool append) : base(path, append) { }

		/// <summary>
		/// SWComposition.GetHeaderSupport yields only the writers that return true here.
		/// </summary>
		public virtual bool SupportsHeaders() { return false; }
		public virtual void WriteHeader(Image image) {}
		public virtual void WriteLocation(Language languageObj, Theme themeObj, Image image, ImageItem item, String relativePath) { }
	}

	class ImageFilteredStreamWriter : ImageStreamWriter
	{
		protected ImageFilteredStreamWriter(string path, bool append, IImageFilter filter)
		: base(path, append)
		{
            // A null filter becomes one that accepts every image, so subclasses call
            // Filter.IsValid without a null check.
            Filter = filter ?? new AllImagesFilter();
		}
        protected IImageFilter Filter { get; private set; }
	}

	/// <summary>
	/// Writes one YAML entry per image location, only for the language and theme pair it was
	/// created for, and only when the theme's ThemeType is idWeb.
	/// </summary>
	class YamlImageStreamWriter : ImageStreamWriter
	{
		public YamlImageStreamWriter(string path, string lngName, string thmName)
			      : base(path, false)
		{
			Key = lngName + thmName;
		}
		private string Key { get; set; }
		public override void WriteLocation(Language languageObj, Theme themeObj, Image image, ImageItem item, String relativePath)
		{
			// Key is the language name and theme name concatenated, so the same concatenation is
			// built from the incoming objects and compared.
			if (((languageObj.Name+themeObj.Name) != Key) || themeObj.GetPropertyValue<String>("ThemeType") != "idWeb")
				return;

			SingleImage imageItem = item.Image;
			if (imageItem.IsExternal)
			{
				WriteLine(String.Format("'{0}':\n- {1}\n- E", image.Guid, imageItem.Source));
			}
			else
			{
				// An internal image is written as its image name plus the extension of the stored
				// file, with backslashes turned into forward slashes. For example, image Logo with
				// item file logo_src.png under relativePath img gives img/Logo.png.
				string realtivefile = String.Format("{0}{1}", image.Name, FileHelper.GetExtension(imageItem.Name));
				String fileName = System.IO.Path.Combine(relativePath, realtivefile);
				WriteLine(String.Format("'{0}':\n- {1}\n- I", image.Guid, fileName.Replace("\\", "/")));
			}
		}
	}

	/// <summary>
	/// Writes the shared YAML code table, one line per image the filter accepts.
	/// </summary>
	class GeneralYamlImageStreamWriter : ImageFilteredStreamWriter
	{
		public GeneralYamlImageStreamWriter(string path, IImageFilter filter)
			      : base(path, false, filter)
		{
		}
		public override bool SupportsHeaders() { return true; }
		public override void WriteHeader(Image image)
		{
			// The format places the name first: index 1 is image.Name and index 0 is image.Guid.
			if (Filter.IsValid(image))
				WriteLine(String.Format("'{1}': '{0}'", image.Guid, image.Name));
		}
	}

	/// <summary>
	/// Builds one JSON document per language, theme and platform listing the images of idSD themes.
	/// Each image gets its name, type, Guid and location, plus rendering mode and nine-patch data
	/// when enabled.
	/// </summary>
	class JsonImageStreamWriter : ImageFilteredStreamWriter
	{
		public JsonImageStreamWriter(string path, string resourcePath, String lngName, String thmName, IImageFilter filter, bool use9patch, bool useRenderingMode)
			      : base(path, false, filter)
		{
			Key = lngName + thmName;
			ResourcePath = resourcePath;
			Use9Patch = use9patch;
			UseRenderingMode = useRenderingMode;

			// The JSON writer wraps this stream and the outer object is opened here, so Close must
			// run to write the matching closing brackets.
			JsonWriter = new Jayrock.Json.JsonTextWriter(this);
			JsonWriter.PrettyPrint = true;
			JsonWriter.WriteStartObject();
		}
		private string Key { get; set; }
		private string ResourcePath { get; set; }
		private bool Use9Patch { get; set; }
		private bool UseRenderingMode { get; set; }
		private Jayrock.Json.JsonTextWriter JsonWriter { get; set; }
		/// <summary>
		/// Becomes true once the top-level members and the Images array are written, which happens
		/// on the first accepted image rather than in the constructor.
		/// </summary>
		private bool IsInitialized { get; set; }
		/// <summary>
		/// Overridable so the default-image writer can accept every language and theme.
		/// </summary>
		protected virtual bool IsApplicable(Language languageObj, Theme themeObj)
		{
			return (languageObj.Name + themeObj.Name == Key) && themeObj.GetPropertyValue<String>("ThemeType") == "idSD";
		}
		public override void WriteLocation(Language languageObj, Theme themeObj, Image image, ImageItem item, String relativePath)
		{
			if (!IsApplicable(languageObj, themeObj) || !Filter.IsValid(image))
				return;

			// Because the header is written lazily, a file that never receives an accepted image
			// contains only an empty object.
			if (!IsInitialized)
			{
				JsonWriter.WriteMember("ResourcesLocation");
				JsonWriter.WriteString(ResourcePath);
				// Language and Theme are omitted when null, which is how
				// JsonDefaultImageStreamWriter produces a header with only ResourcesLocation and
				// Images.
				if (languageObj != null)
				{
					JsonWriter.WriteMember("Language");
					JsonWriter.WriteString(languageObj.Name);
				}
				if (themeObj != null)
				{
					JsonWriter.WriteMember("Theme");
					JsonWriter.WriteString(themeObj.Name);
				}
				JsonWriter.WriteMember("Images");
				JsonWriter.WriteStartArray();
				IsInitialized = true;
			}
			JsonWriter.WriteStartObject();
			JsonWriter.WriteMember("Name");
			JsonWriter.WriteString(image.Name);
			JsonWriter.WriteMember("Type");
			JsonWriter.WriteString((item.Image.IsExternal) ? "E" : "I");
			JsonWriter.WriteMember("Guid");
			JsonWriter.WriteString(image.Guid.ToString());
			JsonWriter.WriteMember("Location");

			SingleImage imageItem = item.Image;
			if (imageItem.IsExternal)
			{
				JsonWriter.WriteString(imageItem.Source);
			}
			else
			{
				string name = image.Name;
				// When Use9Patch is true (platform android), a nine-patch image gets .9 before its
				// extension, so Button becomes Button.9.png. The area numbers below are then not
				// written.
				if (Use9Patch && SDHelper.UseNinePatch(imageItem))
					name += ".9";
				name += FileHelper.GetExtension(imageItem.Name);
				String fileName = System.IO.Path.Combine(relativePath, name);
				JsonWriter.WriteString(fileName.Replace("\\", "/"));
			}

			if(UseRenderingMode)
			{
				JsonWriter.WriteMember("RenderingMode");
				JsonWriter.WriteString(imageItem.GetPropertyValue<String>("RenderingMode"));
			}

			// Without .9 naming, a nine-patch image's areas are written as numbers instead. Each
			// stored value is divided by DensityFactor and rounded; decimal Math.Round rounds
			// halves to even, so 30 at factor 2 gives 15 and 13 at factor 2 gives 6.
			if (!Use9Patch && SDHelper.UseNinePatch(imageItem))
			{
				decimal factor = imageItem.DensityFactor;
				int scalableAreaTop = (int)Math.Round(imageItem.GetPropertyValue<int>("ScalableAreaTop") / factor);
				int scalableAreaLeft = (int)Math.Round(imageItem.GetPropertyValue<int>("ScalableAreaLeft") / factor);
				int scalableAreaBottom = (int)Math.Round(imageItem.GetPropertyValue<int>("ScalableAreaBottom") / factor);
				int scalableAreaRight = (int)Math.Round(imageItem.GetPropertyValue<int>("ScalableAreaRight") / factor);
				JsonWriter.WriteMember("ScalableTop");
				JsonWriter.WriteNumber(scalableAreaTop);
				JsonWriter.WriteMember("ScalableLeft");
				JsonWriter.WriteNumber(scalableAreaLeft);
				JsonWriter.WriteMember("ScalableBottom"); 
				JsonWriter.WriteNumber(scalableAreaBottom);
				JsonWriter.WriteMember("ScalableRight");
				JsonWriter.WriteNumber(scalableAreaRight);
				int fillAreaTop = (int)Math.Round(imageItem.GetPropertyValue<int>("FillAreaTop") / factor);
				int fillAreaLeft = (int)Math.Round(imageItem.GetPropertyValue<int>("FillAreaLeft") / factor);
				int fillAreaBottom = (int)Math.Round(imageItem.GetPropertyValue<int>("FillAreaBottom") / factor);
				int fillAreaRight = (int)Math.Round(imageItem.GetPropertyValue<int>("FillAreaRight") / factor);
				JsonWriter.WriteMember("FillTop");
				JsonWriter.WriteNumber(fillAreaTop);
				JsonWriter.WriteMember("FillLeft");
				JsonWriter.WriteNumber(fillAreaLeft);
				JsonWriter.WriteMember("FillBottom");
				JsonWriter.WriteNumber(fillAreaBottom);
				JsonWriter.WriteMember("FillRight");
				JsonWriter.WriteNumber(fillAreaRight);
			}

			JsonWriter.WriteEndObject();
		}
		/// <summary>
		/// Closes the Images array only if it was opened, then the outer object, and closes the
		/// JSON writer before the underlying stream.
		/// </summary>
		public override void Close()
		{
			if (IsInitialized)
				JsonWriter.WriteEndArray();
			JsonWriter.WriteEndObject();
			JsonWriter.Close();
			base.Close();
		}
	}

	/// <summary>
	/// Writes the default image list: each image name once, whatever its language or theme. For
	/// language- or theme-dependent images it prefers the image's default item.
	/// </summary>
	class JsonDefaultImageStreamWriter : JsonImageStreamWriter
	{
		/// <summary>
		/// Holds the lower-cased names already seen, so names differing only in letter case count
		/// as duplicates and the first call for a name wins.
		/// </summary>
		private readonly List<String> m_ImagesNames = new List<string>();
		public JsonDefaultImageStreamWriter(string path, string resourcePath, IImageFilter filter, bool use9patch, bool useRenderingMode)
			: base(path, resourcePath, "*DEFAULT", "*DEFAULT", filter, use9patch, useRenderingMode) { }
		/// <summary>
		/// Because this always returns true, the fixed *DEFAULT key passed to the base constructor
		/// is never compared.
		/// </summary>
		protected override bool IsApplicable(Language languageObj, Theme themeObj) { return true; }
		public override void WriteLocation(Language languageObj, Theme themeObj, Image image, ImageItem item, String relativePath)
		{
			if (!m_ImagesNames.Contains(image.Name.ToLower()))
			{
				ImageItem imageItem = item;
				// The default reference is used only when it and its Image are both set; otherwise
				// the incoming item is written.
				if (image.LanguageDependant || image.ThemeDependant)
				{
					if ((image.DefaultImageReference != null) && (image.DefaultImageReference.Image != null))
					imageItem = image.DefaultImageReference;
				}
				m_ImagesNames.Add(image.Name.ToLower());
				// Passing null language and theme keeps them out of the JSON header. The base
				// still applies the filter, after the name has already been recorded.
				base.WriteLocation(null, null, image, imageItem, relativePath);
			}
		}
	}

	/// <summary>
	/// Writes the index JSON file: a Resources array whose entries point to per-language, per-theme
	/// image files, optionally preceded by one entry flagged IsDefault.
	/// </summary>
	class GeneralJsonImageStreamWriter : StreamWriter
	{
		public GeneralJsonImageStreamWriter(KBModel model, string path, string defaultImagesFileName)
			: base(path, false)
		{
			JsonWriter = new Jayrock.Json.JsonTextWriter(this);
			JsonWriter.PrettyPrint = true;
			JsonWriter.WriteStartObject();

			// The default entry is added in the constructor, so when present it is the first
			// element of Resources.
			if(!String.IsNullOrEmpty(defaultImagesFileName))
				AddDefaultResourceFile(defaultImagesFileName);
		}
		private Jayrock.Json.JsonTextWriter JsonWriter { get; set; }
		private bool IsInitialized { get; set; }

		public void AddResourceFile(string path, string lngName, String thmName)
		{
			Initialize();
			JsonWriter.WriteStartObject();
			JsonWriter.WriteMember("Language");
			JsonWriter.WriteString(lngName);
			JsonWriter.WriteMember("Theme");
			JsonWriter.WriteString(thmName);
			JsonWriter.WriteMember("ResourceFile");
			JsonWriter.WriteString(path);
			JsonWriter.WriteEndObject();
		}

		private void AddDefaultResourceFile(string path)
		{
			Initialize();
			JsonWriter.WriteStartObject();
			JsonWriter.WriteMember("IsDefault");
			JsonWriter.WriteBoolean(true);
			JsonWriter.WriteMember("ResourceFile");
			JsonWriter.WriteString(path);
			JsonWriter.WriteEndObject();
		}

		/// <summary>
		/// Opens the Resources member and array once, so whichever entry is added first starts the
		/// array.
		/// </summary>
		private void Initialize()
		{
			if (!IsInitialized)
			{
				JsonWriter.WriteMember("Resources");
				JsonWriter.WriteStartArray();
				IsInitialized = true;
			}
		}

		/// <summary>
		/// If no entry was ever added, the output is just an empty object.
		/// </summary>
		public override void Close()
		{
			if (IsInitialized)
				JsonWriter.WriteEndArray();
			JsonWriter.WriteEndObject();
			JsonWriter.Close();
			base.Close();
		}
	}

	/// <summary>
	/// Writes the INI-style text file, skipping idSD themes. It has an [IdName] section of
	/// Guid=name lines and a [Location] section of Guid=language,theme,type,location lines.
	/// </summary>
	class TextImageStreamWriter : ImageStreamWriter
	{
		public TextImageStreamWriter(string path)
			: base(path, false) 
		{
            IsFirstHeader = true;
            IsFirstLocation = true;
		}
		public override bool SupportsHeaders() { return true; }
        private bool IsFirstHeader { get; set; }
		public override void WriteHeader(Image image)
		{
			// Each section header is written only on the first call of its kind, so header lines
			// written after the first location fall under the [Location] section.
			if(IsFirstHeader)
			{
				WriteLine("[IdName]");
                IsFirstHeader = false;
			}

			WriteLine(String.Format("{0}={1}", image.Guid, image.Name));
		}
        private bool IsFirstLocation { get; set; }
		public override void WriteLocation(Language languageObj, Theme themeObj, Image image, ImageItem item, String relativePath)
		{
			if (themeObj.GetPropertyValue<String>("ThemeType") == "idSD")
				return;
			if(IsFirstLocation)
			{
				WriteLine("[Location]");
                IsFirstLocation = false;
			}

			SingleImage imageItem = item.Image;
			if (imageItem.IsExternal)
			{
				WriteLine(String.Format("{0}={1},{2},E,{3}", image.Guid, languageObj.Name, themeObj.Name, imageItem.Source));
			}
			else
			{
				string realtivefile = String.Format("{0}{1}", image.Name, FileHelper.GetExtension(imageItem.Name));
				String fileName = System.IO.Path.Combine(relativePath, realtivefile);
				WriteLine(String.Format("{0}={1},{2},I,{3}", image.Guid, languageObj.Name, themeObj.Name, fileName.Replace("\\", "/")));
			}
		}
	}
	/// <summary>
	/// A list of writers that forwards each call to every member. The static Create methods open a
	/// file, add its writer and, for YAML, write the document start marker.
	/// </summary>
	class SWComposition : List<ImageStreamWriter>
	{
		public static void CreateTextImage(SWComposition sw, string path, string imagePrefix)
		{
			sw.Add(new TextImageStreamWriter(Path.Combine(path, imagePrefix  + "Images.txt")));
		}
		/// <summary>
		/// Creates one JSON file per platform entry in the gxmetadata folder under path. Language
		/// English, theme Carmine and platform ios give Images_English_Carmine.images.ios.json; the
		/// entry without a platform gives Images_English_Carmine.json. Each PlatformData needs
		/// ImagesWriter assigned beforehand.
		/// </summary>
		public static void CreateJsonImage(SWComposition sw, IList<PlatformData> platformDatas, string path, string resourcePath, String lngName, Theme theme)
		{
			foreach (PlatformData data in platformDatas)
			{
				// The doubled braces survive this Format as a literal {0}, which GetFileName fills
				// in.
				string filenmeFormat = String.Format("Images_{0}_{1}{{0}}.json", lngName, theme.Name);
				string filename = data.GetFileName(filenmeFormat);
				string fileResource = Path.Combine(path, Path.Combine("gxmetadata", filename));
				// Directory.GetFiles uses the exact name as its pattern. A match whose name
				// differs as a string, for example only in letter case on a file system that
				// ignores case, is moved so the file has the exact expected name.
				string resourcedFileFormat = Directory.GetFiles(Path.GetDirectoryName(fileResource), filename).FirstOrDefault();
				if (resourcedFileFormat != null && Path.GetFileName(resourcedFileFormat) != filename) File.Move(resourcedFileFormat, fileResource);

				if (data.IsValidTheme(theme))
				{
					sw.Add(new JsonImageStreamWriter(fileResource, resourcePath, lngName, theme.Name, data.ImageFilter, data.Use9Patch, data.UseRenderingMode));
					// The index entry uses the name with an empty platform part, whatever this
					// entry's platform.
					data.ImagesWriter.AddResourceFile(String.Format(filenmeFormat, ""), lngName, theme.Name);
				}
				else
					File.WriteAllText(fileResource, "");
			}
		}
		public static void CreateGeneralYamlImage(SWComposition sw, string path, string imagePrefix)
		{
			AddYaml(sw, new GeneralYamlImageStreamWriter(Path.Combine(path, imagePrefix + "Images_codes.yaml"), null));
		}
		public static void CreateYamlImage(SWComposition sw, string path, String lngName, String thmName)
		{
			string yamlFN = String.Format("Images_{0}_{1}.yaml", lngName, thmName);
			AddYaml(sw, new YamlImageStreamWriter(Path.Combine(path, yamlFN), lngName, thmName));
		}
		/// <summary>
		/// Each YAML file starts with the --- document marker written right after its writer is
		/// added.
		/// </summary>
		private static void AddYaml(SWComposition sw, ImageStreamWriter yamlWriter)
		{
			sw.Add(yamlWriter);
			yamlWriter.WriteLine("---");
		}
		public IEnumerable<ImageStreamWriter> GetHeaderSupport()
		{
			// The query is deferred: it is evaluated when enumerated, against the writers present
			// at that time.
			return this.Where<ImageStreamWriter>(sw => sw.SupportsHeaders());
		}
		public void WriteLocation(Language languageObj, Theme themeObj, Image image, ImageItem item, String relativePath)
		{
			// A null item is dropped here, so the individual writers read item.Image without
			// checking it.
			if(item == null)
				return;

			foreach (ImageStreamWriter isw in this)
			{
				isw.WriteLocation(languageObj, themeObj, image, item, relativePath);
			}
		}
		public void Close()
		{
			foreach (ImageStreamWriter isw in this)
			{
				isw.Close();
			}
		}
	}

	/// <summary>
	/// Settings for one output platform. The entry with a null Platform stands for the
	/// platform-independent output.
	/// </summary>
	class PlatformData
	{
		public String Platform { get; private set; }
		public IImageFilter ImageFilter { get; private set; }
		/// <summary>
		/// Index writer that CreateJsonImage registers each applicable JSON file with; callers
		/// assign it.
		/// </summary>
		public GeneralJsonImageStreamWriter ImagesWriter;
		/// <summary>
		/// True by default for the platform-independent entry; platform entries take their value
		/// from SDHelper.HasPlatformWithoutTheme.
		/// </summary>
		public bool NeedImagesDefault = true;
		/// <summary>
		/// Null means every theme is valid; GetList fills this list only for platform entries.
		/// </summary>
		private List<EntityKey> m_ValidThemeKeys;

		/// <summary>
		/// Only android uses .9 file names. Rendering mode is written for ios and for the
		/// platform-independent entry.
		/// </summary>
		public bool Use9Patch { get { return Platform == "android"; } }
		public bool UseRenderingMode { get { return Platform == null || Platform == "ios"; } }

		public string GetFileName(string fileNameFormat)
		{
			// The format Images_English_Carmine{0}.json gives
			// Images_English_Carmine.images.android.json for android and
			// Images_English_Carmine.json with no platform.
			return String.Format(fileNameFormat, (Platform == null) ? "" : ".images." + Platform);
		}

		public static List<PlatformData> GetList(KBModel model, IImageFilter filter)
		{
			List<PlatformData> platformData = new List<PlatformData>();
			// The first entry has no platform and no theme list, so it accepts every theme. One
			// entry per SDHelper platform follows, all sharing the same filter.
			platformData.Add(new PlatformData { ImageFilter = filter });
			foreach (string platform in SDHelper.GetPlatforms())
			{
				PlatformData platformD = new PlatformData { Platform = platform, ImageFilter = filter };
				platformData.Add(platformD);

				platformD.m_ValidThemeKeys = new List<EntityKey>();
				foreach (KeyValuePair<string, Theme> applicableTheme in SDHelper.GetApplicableThemes(model, platform))
				{
					platformD.m_ValidThemeKeys.Add(applicableTheme.Value.Key);
				}

				platformD.NeedImagesDefault = SDHelper.HasPlatformWithoutTheme(model, platform);
			}
			return platformData;
		}

		public bool IsValidTheme(Theme theme)
		{
			return m_ValidThemeKeys == null || m_ValidThemeKeys.Contains(theme.Key);
		}
	}
}
