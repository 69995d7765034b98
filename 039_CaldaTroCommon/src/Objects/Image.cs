using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;

using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Objects
{
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "Image", "Image",
		"CaldaTro.Common.Resources.Images, Image",
		Namespace="Images",
		Flags = ObjectTypeFlags.None,
		ModuleAssociation = ModuleAssociation.Subsystem,
		CacheType = ObjectCacheType.Full)]
	[KBObjectCompositionAttribute(true, typeof(LocalizableImagePart), typeof(DocumentationPart))]
	[ObjectPropertyDefinitionAttribute("IMAGE",
	DefinitionLoader = "CaldaTro.Resolvers.IMAGEDefinitionLoader, CaldaTro.Resolvers")]
	[Guid("9FB193D9-64A4-4d30-B129-FF7C76830F7E")]	
	public class Image : KBObject
	{
        public static Image CreateEmpty(KBModel model, string name)
        {
            SingleImage si = SingleImage.NoImage(model);
            return GetImage(model, name, si);
        }
        public static Image CreateFromBitmap(KBModel model, Bitmap bitmap, string fileName)
        {
            SingleImage si = SingleImage.FromBitmap(model, bitmap);
            return GetImage(model, fileName, si);
        }

        public static Image CreateFromFile(KBModel model, string fileName)
        {
            SingleImage si = SingleImage.FromFile(model, fileName);
            return GetImage(model, fileName, si);
        }

        public static Image CreateFromFile(KBModel model, string fileName, Theme theme)
        {
            SingleImage si = SingleImage.FromFile(model, fileName);
            return GetImage(model, fileName, si, theme);
        }

        public static Image CreateFromFile(KBModel model, string fileName, Language language)
        {
            SingleImage si = SingleImage.FromFile(model, fileName);
            return GetImage(model, fileName, si, language);
        }

        public static Image CreateFromFile(KBModel model, string fileName, Theme theme, Language language)
        {
            SingleImage si = SingleImage.FromFile(model, fileName);
            return GetImage(model, fileName, si, theme, language);
        }

        public static Image CreateExternal(KBModel model, string source)
        {
            SingleImage si = SingleImage.FromExternal(model, source);
            return GetImage(model, source, si);
        }
        public static Image CreateExternal(KBModel model, string source, Theme theme)
        {
            SingleImage si = SingleImage.FromExternal(model, source);
            return GetImage(model, source, si, theme);
        }
        public static Image CreateExternal(KBModel model, string source, Language language)
        {
            SingleImage si = SingleImage.FromExternal(model, source);
            return GetImage(model, source, si, language);
        }
        public static Image CreateExternal(KBModel model, string source, Theme theme, Language language)
        {
            SingleImage si = SingleImage.FromExternal(model, source);
            return GetImage(model, source, si, theme, language);
        }

		/// <summary>
		/// Each factory creates one variant named after the file name part of the source and adds
		/// it as the only item of a new Image; the Image is not saved here.
		/// </summary>
		private static Image GetImage(KBModel model, string source, SingleImage si)
		{
			Image image = Create(model);
			ImageItem item = new ImageItem(model);			
			si.Name = FileHelper.GetFileName(source);
			item.Image = si;
			image.LocalizableImagePart.Images.Add(item);
            return image;
        }

		private static Image GetImage(KBModel model, string source, SingleImage si, Theme theme)
		{
			Image image = Create(model);
			ImageItem item = new ImageItem(model);
			si.Name = FileHelper.GetFileName(source);
			item.Image = si;			
            item.ThemeReference = new KBObjectReference(theme);
			image.LocalizableImagePart.Images.Add(item);
            return image;
        }

		private static Image GetImage(KBModel model, string source, SingleImage si, Language language)
		{
            Image image = Create(model);
            ImageItem item = new ImageItem(model);
            si.Name = FileHelper.GetFileName(source);            
            item.Image = si;
            item.LanguageReference = new KBObjectReference(language);
            image.LocalizableImagePart.Images.Add(item);
			return image;
        }

		private static Image GetImage(KBModel model, string source, SingleImage si, Theme theme, Language language)
		{
			Image image = Create(model);
			ImageItem item = new ImageItem(model);
			si.Name = FileHelper.GetFileName(source);
			item.Image = si;
			item.ThemeReference = new KBObjectReference(theme);
			item.LanguageReference = new KBObjectReference(language);		
			image.LocalizableImagePart.Images.Add(item);
            return image;
        }

        /// <summary>
        /// Indica si la imagen tiene par representado por un idioma alternativo en caso de los multi idioma
        /// </summary>
		public bool LanguageDependant
		{
			get
			{
				// A reference whose key is EntityKey.Empty counts as no language, the same as a
				// null reference.
				foreach (ImageItem it in this.LocalizableImagePart.Images)
				{
					if (it.LanguageReference != null &&
						it.LanguageReference.EntityKey != EntityKey.Empty)
					{
						return true;
					}
				}
				return false;
			}
		}
        /// <summary>
        /// Indica si la imagen tiene par representado por una distinta versión de tema
        /// </summary>
		public bool ThemeDependant
		{
			get
			{
				foreach (ImageItem it in this.LocalizableImagePart.Images)
				{
					if (it.ThemeReference != null &&
						it.ThemeReference.EntityKey != EntityKey.Empty)
					{
						return true;
					}
				}
				return false;
			}
		}

        /// <summary>
        /// Obtiene si la imagen cuenta con al menos una referencia a imagen externa.
        /// </summary>
        public bool HasExternals
        {
            get
            {
                return this.LocalizableImagePart.Images.Any(item => item.Image.IsExternal);
            }
        }
		
        /// <summary>
        /// Indica la referencia de la imagen por defecto
        /// </summary>
        public ImageItem DefaultImageReference
		{
			// Prefers the first item with neither language nor theme reference; otherwise falls
			// back to the first item, or null when there are none.
			get
			{
				foreach (ImageItem item in GetImages())
				{
					if (item.LanguageReference == null && item.ThemeReference == null)
						return item;
				}
				return GetImages().FirstOrDefault();
			}
		}
		/// <summary>
		/// Theme comes from the object itself when it is a Theme, else from its "Theme" property;
		/// language comes from the object when it is a Language, else from the KB-wide
		/// "TranslateToLanguageId" property, not from the object.
		/// </summary>
		public ImageItem GetImageFor(KBObject obj)
		{
			EntityKey themeKey = null;
			EntityKey languageKey = null;
			if (obj != null)
			{
				if (obj is Theme)
					themeKey = ((Theme)obj).Key;
				else
				{
					KBObjectReference objRef = obj.GetPropertyValue("Theme") as KBObjectReference;
					if (objRef != null)
						themeKey = objRef.EntityKey;
				}
				if (obj is Language)
					languageKey = ((Language)obj).Key;
				else
				{
					LanguageReference objRef = obj.KB.Properties.GetPropertyValue("TranslateToLanguageId") as LanguageReference;
					if (objRef != null)
						languageKey = objRef.ObjKey;
				}
			}
			return GetImageFor(themeKey, languageKey);
		}

        /// <summary>
        /// Indica la imagen a utilizar de acuerdo a la definición de tema, idioma y densidad.
        /// <para>Se obtiene la imagen con mayor puntaje; si existen varias con el mismo puntaje, no se garantiza cuál se obtiene.</para>
        /// </summary>
        public ImageItem GetImageFor(EntityKey theme, EntityKey language, string density)
		{
            // Scores are weighted so each criterion outranks all weaker ones combined: language
            // ±1000, theme ±100, density ±10. Example: right language, wrong theme, no density
            // scores 1000 - 100 - 10 = 890 when a density was requested.
            SortedDictionary<int, ImageItem> resultState = new SortedDictionary<int, ImageItem>();
            int bestScore = 0;

            foreach (ImageItem item in this.LocalizableImagePart.Images)
            {
                int actual = 0;

                //Si el idioma de la imagen coincide con el pedido se le asignan 1000 puntos extras
                if ((item.LanguageReference == null && language == null || (item.LanguageReference != null && item.LanguageReference.EntityKey == language)))//Language
                {
                    actual += 1000;
                }

                //Vamos a la penalizacion si el language de la imagen NO es efectivamente el que nos piden.
                if (item.LanguageReference != null && language != null && item.LanguageReference.EntityKey != language)//Language
                {
                    // A null requested language does not penalize a language-specific item; it
                    // only misses the +1000 bonus.
                    actual -= 1000;
                }

                //Si el tema de la imagen coincide con el pedido se le asignan 100 puntos extras
                if ((item.ThemeReference == null && theme == null || (item.ThemeReference != null && item.ThemeReference.EntityKey == theme))) //Theme
                {
                    actual += 100;
                }

                //Vamos a la penalizacion si el theme de la imagen NO es efectivamente el que nos piden.
                if (item.ThemeReference != null && theme != null && item.ThemeReference.EntityKey != theme) //Theme
                {
                    actual -= 100;
                }

                //Comparacion del Density

                //Si la densidad coincide con la pedida se le asignan 10 puntos extras
                if (item.Density == density)
                {
                    actual += 10;
                }

                //En caso contrario, chequeamos que density tenga y penalizamos si no corresponde
                if (item.Density != "" && item.Density != density)
                {
                    actual -= 10;
                }

                // The first item always sets bestScore even when its score is negative, so a list
                // of only penalized items still yields its best entry instead of the initial 0.
                if (actual > bestScore || resultState.Count == 0)
                {
                    bestScore = actual;
                }

                //Agregamos el Key/Value
                resultState[actual] = item;                                
            }

            // bestScore is always a key once any item was seen, so this fallback is reached only
            // when the part holds no images.
            if (!resultState.ContainsKey(bestScore))
            {
                return GetDefaultImage();
            }
            return resultState[bestScore];
        }

        /// <summary>
        /// Indica la imagen a utilizar de acuerdo a la definición de tema e idioma.
        /// <para>Entre las imágenes candidatas se prefiere la que no tiene densidad, luego la de densidad "_1x".</para>
        /// </summary>
        public ImageItem GetImageFor(EntityKey theme, EntityKey language)
		{
            // Density preference: an empty density returns at once; otherwise "_1x" beats any
            // other density, and among other densities the last one seen is kept.
            ImageItem oneXImage = null;
            ImageItem otherImage = null;
            foreach (ImageItem item in GetImagesFor(theme, language))
            {
                if (item.Density == "")
                    return item;
                if (item.Density == "_1x")
                    oneXImage = item;
                else
                    otherImage = item;
            }
            if (oneXImage != null)
                return oneXImage;
            return otherImage;
        }


		public List<ImageItem> GetImagesFor(EntityKey theme, EntityKey language)
		{
			List<ImageItem> res = new List<ImageItem>();
			// A null theme or language acts as a wildcard here, matching any item, unlike the
			// scoring method where null means "no reference".
			foreach (ImageItem item in this.LocalizableImagePart.Images)
			{
				if ((theme == null || (item.ThemeReference != null && theme == item.ThemeReference.EntityKey))) //Theme
				{
					if ((language == null || (item.LanguageReference != null && language == item.LanguageReference.EntityKey))) //Language
						res.Add(item);
				}
			}
			// Fallback pass: when no item matches both keys, accept items tied to only the
			// requested language (no theme) or only the requested theme (no language). An item can
			// be added twice only if both branches match, which they cannot since each requires
			// the other reference to be null.
			if (res.Count == 0)
			{
				foreach (ImageItem item in this.LocalizableImagePart.Images)
				{
					if ((item.ThemeReference == null)
						&& (item.LanguageReference != null && language == item.LanguageReference.EntityKey)) //Language
						res.Add(item);
					if ((item.LanguageReference == null)
						&& (item.ThemeReference != null && theme == item.ThemeReference.EntityKey)) //Theme
						res.Add(item);
				}
			}
			if (res.Count > 0)
				return res;
			// The result is never empty; when nothing matches, it holds the default image, which
			// is null if the part has no images.
			res.Add(GetDefaultImage());
			return res;
		}
        public ImageItem GetImageForTheme(EntityKey theme)
        {
            return GetImageFor(theme, null);
        }
        public List<ImageItem> GetImagesForTheme(EntityKey theme)
        {
            return GetImagesFor(theme, null);
        }

        private ImageItem GetDefaultImage()
        {
            return this.DefaultImageReference;
        }

        public ImageItem GetImageForLanguage(EntityKey lang)
        {
            return GetImageFor(null, lang);
        }
        public List<ImageItem> GetImagesForLanguage(EntityKey lang)
        {
            return GetImagesFor(null, lang);
        }

        /// <summary>
        /// Obtiene la imagen base de la imagen logica, sin tener en cuenta idioma o tema.
        /// </summary>
		public ImageItem GetImage()
		{
            return GetDefaultImage();
        }

        public IEnumerable<ImageItem> GetImages()
        {
            return LocalizableImagePart.Images;
        }
        public static string CreateValidNameFrom(KBModel model, string name)
        {
            // strip non-alphanumeric and use underscores instead
            name = Regex.Replace(name, "[^A-Za-z0-9_]", "@");
            name = name.Replace("@", "_");
            // Names starting with a digit get the "Img" prefix, so "2x.png" becomes "Img2x_png".
            if (Regex.IsMatch(name, @"^\d+"))
            {
                name = "Img" + name;
            }
            string newNameResult = name;
            int i = 1;
            // Appends an increasing counter until the name is free: "logo", then "logo1", "logo2"
            // and so on. The counter is appended to the base name, not to the previous attempt.
            while (Image.Get(model, newNameResult) != null)
            {
                newNameResult = name + i++;
            }
            return newNameResult;
        }
        public static void CopyReferences(Theme from, Theme to)
        {
            // Images are collected first and saved after the scan, so the model is not modified
            // through Save while GetAll is being enumerated.
            List<Image> done = new List<Image>();
            foreach (Image refImage in Image.GetAll(from.Model))
            {
                if (refImage.ThemeDependant)
                {
                    // Copies the variant chosen for the source theme, which may be a fallback such
                    // as the default image when no variant for that theme exists. The clone keeps
                    // its language and density and only receives the new theme.
                    ImageItem item = refImage.GetImageForTheme(from.Key).Clone();
                    item.ThemeReference = new KBObjectReference(to);
                    refImage.LocalizableImagePart.Images.Add(item);
                    done.Add(refImage);
                }
            }
            foreach (Image refImage in done)
            {
                refImage.Save();
            }
        }

        public static void CopyReferences(Language from, Language to)
        {
            List<Image> done = new List<Image>();
            foreach (Image refImage in Image.GetAll(from.Model))
            {
                if (refImage.LanguageDependant)
                {
                    // Same as the theme copy: the copied variant may be a fallback, and only its
                    // language reference is replaced.
                    ImageItem item = refImage.GetImageForLanguage(from.Key).Clone();
                    item.LanguageReference = new KBObjectReference(to);
                    refImage.LocalizableImagePart.Images.Add(item);
                    done.Add(refImage);
                }
            }
            foreach (Image refImage in done)
            {
                refImage.Save();
            }
        }

        /// <summary>
        /// The language prefix is applied last, so it comes first: language "en", theme "dark",
        /// name "Logo" gives "en_dark_logo". convertName runs on the lowercased name before any
        /// prefix is added.
        /// </summary>
        public string GetImageName(Func<string, string> convertName, Language lang, Theme theme)
        {
            string curName = this.Name.ToLower();
            if (convertName != null)
            {
                curName = convertName(curName);
            }
            
            if (theme != null)
            {
                curName = string.Format("{0}_{1}", theme.Name.ToLower(), curName);
            }
            if (lang != null)
            {
                curName = string.Format("{0}_{1}", lang.Name.ToLower(), curName);
            }
            return curName;

        }

        #region Constructor
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public Image(KBModel model)
            : base(model, typeof(Image).GUID)
		{
		}
		#endregion
				
		#region Static members
		public static Image Create(KBModel model)
		{
			return KBObject.Create<Image>(model);
		}
		/// <summary>Obtains a Image with the specified id from the KBModel</summary>
		/// <param name="id">Id by which the Image will be looked for in the KBModel.</param>
		/// <returns>An instance of Image if an entity with the specified id exists in the KBModel, otherwise null.</returns>
		public static Image Get(KBModel model, int id)
		{
			return model.GetObjects<Image>().Get(id);
		}
		/// <summary>Obtains a Image with the specified qualified name from the KBModel</summary>
		/// <param name="name">Qualified name by which the Image will be looked for in the KBModel.</param>
		/// <returns>An instance of Image if an entity with the specified name exists in the KBModel, otherwise null.</returns>
		public static Image Get(KBModel model, string name)
		{
			return model.GetObjects<Image>().Get(new QualifiedName(ObjClass.Image, name));
		}
		/// <summary>Obtains the key of the Image with the specified qualified name from the KBModel</summary>
		/// <param name="name">Qualified name by which the Image will be looked for in the KBModel.</param>
		public static EntityKey GetKey(KBModel model, string name)
		{
			return model.GetObjects<Image>().GetKey(new QualifiedName(ObjClass.Image, name));
		}
		/// <summary>Obtains a Image with the specified guid from the KBModel</summary>
		/// <param name="guid">Guid by which the Image will be looked for in the KBModel.</param>
		/// <returns>An instance of Image if an entity with the specified guid exists in the KBModel, otherwise null.</returns>
		public static Image Get(KBModel model, Guid guid)
		{
			return model.GetObjects<Image>().Get(guid);
		}
		/// <summary>Obtains a IEnumerable with all the Image in the KBModel</summary>		
		/// <returns>An IEnumerable with Image instances.</returns>
		public static IEnumerable<Image> GetAll(KBModel model)
		{
			return model.GetObjects<Image>();
        }
        #endregion

        public LocalizableImagePart LocalizableImagePart { get { return this.Parts[PartType.LocalizableImagePart] as LocalizableImagePart; } }		
		public DocumentationPart Documentation { get { return this.Parts[PartType.Documentation] as DocumentationPart; } }
	}
}
