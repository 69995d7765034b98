/*
 * Converts references to image objects that can vary by theme and language. The targets are
 * property text, specification strings, CSS url() values, JSON and web-form strings.
 * LocalizableImageReference adds a "none" state to KBObjectReference. The converter tags web-form
 * names with the image type's GUID and can create an image from a CSS url(...) literal. When the
 * base converter can't resolve a value, it falls back to a name key or to None. For CSS output it
 * picks the image item for the owning Theme or Language and builds a file path. The file also
 * declares parseable-string types for attribute lists and SDT item types, plus an SDT level value
 * that pairs a variable with a member name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.IO;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.KMW; // for LocalizableIimages.Create
using CaldaTro.Common.Objects;
using CaldaTro.Common; // for ConverterUtil
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.CustomTypes
{
	using Language = CaldaTro.Common.Objects.Language;
	using Theme = CaldaTro.Common.Objects.Theme;
	[ TypeConverter( typeof( LocalizableImageConverter ) ) ]
	[ KBObjectReferenceSettings( typeof( CaldaTro.Common.Objects.Image ) ) ]
	public class LocalizableImageReference : KBObjectReference
	{
		/// <summary>
		/// Set for an explicit none. IsNoneRef also treats an empty key as none.
		/// </summary>
		private bool	m_nullReference;

		/// <summary>
		/// Shared sentinel that ConvertFrom returns when nothing resolves. ConvertTo turns it into
		/// null, or "none" for CSS.
		/// </summary>
		public static LocalizableImageReference	None = new LocalizableImageReference( true );

		private LocalizableImageReference( bool none )
		{
			m_nullReference = none;
			base.EntityKey = EntityKey.Empty;
		}

		internal bool	IsNoneRef
		{
			get{ return ( m_nullReference || (this.EntityKey == EntityKey.Empty) ); }
		}

		public LocalizableImageReference()
		{
		}

		/// <summary>
		/// Passing EntityKey.Empty marks the reference as none, the same as None.
		/// </summary>
		public LocalizableImageReference(EntityKey key) : base(key)
		{
			if (key == EntityKey.Empty)
				m_nullReference = true;
		}

		/// <summary>
		/// Holds a name for an object that could not be resolved. ConvertFrom builds one when the
		/// knowledge manager is unavailable.
		/// </summary>
		public LocalizableImageReference( KBObjectNameKey missingObject ) : base(missingObject)
		{
		}

		/// <summary>
		/// Copies only the key from the given reference.
		/// </summary>
		public LocalizableImageReference(KBObjectReference kboref) : base(kboref.EntityKey)
		{
		}
	}

	public class LocalizableImageConverter : KBObjectReferenceConverter
	{
		/// <summary>
		/// When true, ConvertFrom turns "url(...)" text into a newly created image. Subclasses can
		/// switch it off through the protected property.
		/// </summary>
		private bool	m_CanCreateImage = true;
		protected bool	CanCreateImage
		{
			get{ return m_CanCreateImage; }
			set{ m_CanCreateImage = value; }
		}

		public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
		{
			return (	( destinationType == typeof(SpecString))
					 || ( destinationType == typeof(CssString))
					 || ( destinationType == typeof(WebFormCompatibleXKMString) )
					 || ( destinationType == typeof(JsonString) )
					 || base.CanConvertTo( context, destinationType ) );
		}
		/// <summary>
		/// Unlike CanConvertTo, SpecString is not accepted here; only CSS, web-form and JSON
		/// strings plus the base types are.
		/// </summary>
		public override bool CanConvertFrom( ITypeDescriptorContext context, Type sourceType )
		{
			 return ( (sourceType == typeof(CssString))
					 || (sourceType == typeof(WebFormCompatibleXKMString))
					 || (sourceType == typeof(JsonString))
					 || base.CanConvertFrom( context, sourceType ) );
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value == null)
				return null;

			KBObjectReference	reference = null;

			string	refName;

			// A KMString supplies its Data; any other value supplies ToString().
			refName = (value is KMString)
							? ((KMString)value).Data
							: value.ToString();

			// A web-form name longer than 36 characters that starts with a GUID is treated as
			// already tagged and kept. Other names get the image type GUID and "-" in front. The
			// result, for example "<type GUID>-Logo", is resolved by the base converter below.
			if (value is WebFormCompatibleXKMString)
			{
				int TAGGED_GUID_HEADER_LENGTH = 36;
				Guid taggedGuidHeader;
				if ((refName.Length > TAGGED_GUID_HEADER_LENGTH)
					&& Jalnora.Common.Helpers.Strings.GuidString.TryParseGuid(refName.Substring(0, TAGGED_GUID_HEADER_LENGTH), out taggedGuidHeader))
				{
					value = new KMString( refName );
				}
				else
				{
					value =  new KMString( typeof(CaldaTro.Common.Objects.Image).GUID.ToString() + "-" + refName );
				}
			}
			else if ( CanCreateImage && !string.IsNullOrEmpty( refName ) && refName.Length>5 && string.Compare( refName.Substring( 0, 4 ), "url(", true )==0 )
			{
				// "url(img/a.png)" has 14 characters, so Substring(4, 9) gives "img/a.png". The
				// last character is dropped without being checked.
				refName = refName.Substring(4, refName.Length - 5);
				KBModel	model = context.GetModel();
				if (model != null)
				{
					// The returned key becomes the reference. With no model the reference stays
					// null and conversion continues below.
					EntityKey localImageKey = LocalizableImages.Create(model, refName);
					reference = new LocalizableImageReference(localImageKey);
				}
			}

			if (reference == null)
			{
				
				reference = base.ConvertFrom(context, culture, value) as KBObjectReference;
				// A base result with a key is wrapped so the IsNoneRef handling in ConvertTo
				// applies.
				if (reference != null && reference.EntityKey != null)
					return new LocalizableImageReference(reference);

				if (reference == null)
				{
					// Only without the knowledge manager does composite-key text survive as an
					// unresolved name key. Everything else becomes None.
					if (!BLServices.IsKnowledgeManagerAvailable)
					{
						KBModel	model = context.GetModel();
						Guid guid;
						string relativeName;
						if ( GetObjectInfoFromCompositeKey( refName, out guid, out relativeName ) )
						{
							KBObjectNameKey missing = new KBObjectNameKey( model, guid, new QualifiedName(relativeName) );
							return new LocalizableImageReference(missing);
						}
					}
					return LocalizableImageReference.None;
				}
			}
			// Reached with a url(...) image, or with a base result whose key is null, which is
			// returned unwrapped.
			return reference;
		}

		/// <summary>
		/// Special handling applies only to KBObjectReference values. Other values, unmatched
		/// targets, and a CSS lookup that finds no image item all go to the base converter.
		/// </summary>
		public override object	ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
		{
			if (value is KBObjectReference)
			{
				KBModel	model = context.GetModel();
				KBObjectReference reference = (KBObjectReference) value;
				// The owning object supplies the theme and language for CSS output and the
				// SaveTempImages, BasePath, UseDesignerPath and Name values.
				KBObject refpartowner = ContextWebProp.GetKBObject(context);

				
				if (destinationType == typeof(SpecString))
				{
					// The cast requires a LocalizableImageReference here; any other
					// KBObjectReference throws InvalidCastException.
					if (((LocalizableImageReference)value).IsNoneRef)
						return null;

					// The result has the form i(classId,'objectGuid') with the tag "image". The
					// class id is looked up from the key's type GUID.
					int	class_id = Services.CalroRaServices.ModelInformation.ObjClass_from_GUID(reference.EntityKey.Type);
					
					return new SpecString( string.Format( "i({0},'{1}')", class_id,	reference.GetKBObject( model ).Guid ), "image" );
				}
                else if (destinationType == typeof(CssString))
                {
                    if (((LocalizableImageReference)value).IsNoneRef)
                        return "none";

                    CaldaTro.Common.Objects.Image localizableImage = (CaldaTro.Common.Objects.Image)KBObject.Get(model, reference.EntityKey);

                    // A Theme owner uses its own key plus its LanguageFor language, or else the
                    // KB's TranslateToLanguageId. A Language owner uses its own key plus its
                    // ThemeFor theme, or else the model's Theme property. Any other owner leaves
                    // both keys null.
                    EntityKey theme_key = null, lang_key = null;
                    if (refpartowner is Theme)
                    {
                        theme_key = refpartowner.Key;
                        Language lang_for = refpartowner["LanguageFor"] as Language;
                        if (lang_for != null)
                            lang_key = lang_for.Key;
                        else
                        {
                            LanguageReference defLang = refpartowner.Model.KB.Properties.GetPropertyValue("TranslateToLanguageId") as LanguageReference;
                            if (defLang != null)
                                lang_key = defLang.ObjKey;
                        }
                    }
                    else if (refpartowner is Language)
                    {
                        lang_key = refpartowner.Key;
                        Theme theme_for = refpartowner["ThemeFor"] as Theme;

                        if (theme_for != null)
                            theme_key = theme_for.Key;
                        else
                        {
                            KBObjectReference defTheme = refpartowner.Model.GetPropertyValue("Theme") as KBObjectReference;
                            if (defTheme != null)
                                theme_key = defTheme.EntityKey;
                        }
                    }


                    ImageItem imageitem;
                    // Uses the most specific lookup the available keys allow, down to the plain
                    // default image.
                    if (theme_key != null && lang_key != null)
                    {
                        imageitem = localizableImage.GetImageFor(theme_key, lang_key);
                    }
                    else if (theme_key != null)
                    {
                        imageitem = localizableImage.GetImageForTheme(theme_key);
                    }
                    else if (lang_key != null)
                    {
                        imageitem = localizableImage.GetImageForLanguage(lang_key);
                    }
                    else
                    {
                        imageitem = localizableImage.GetImage();
                    }

                    if (imageitem != null)
                    {
                        SingleImage si = imageitem.Image;
                        // External images use their calculated source as-is, and none of the path
                        // handling below applies.
                        if (si.IsExternal)
                            return string.Format("url({0})", si.GetCalculatedSource());

                        string path;

                        // The temporary file is named "<KB>.<image>.<item>". It is rewritten only
                        // when its last access time is older than the image's timestamp. For a
                        // missing file GetLastAccessTimeUtc returns an early fixed time, so the
                        // file is written on first use.
                        object SaveTempImages = refpartowner["SaveTempImages"];
                        if ((SaveTempImages != null) && ((bool)SaveTempImages))
                        {
                            string tempPath = PathHelper.TemporaryPath;
                            path = Path.Combine(tempPath, string.Format("{0}.{1}.{2}", localizableImage.KB.Name, localizableImage.Name, si.Name));
                            if (File.GetLastAccessTimeUtc(path) < localizableImage.Timestamp)
                                si.SaveToFile(path);
                        }
                        else
                        {
                            object basePath = refpartowner["BasePath"];
                            object useDesignerPath = refpartowner["UseDesignerPath"];
                            bool bUseDesignerPath = false;
                            if (useDesignerPath != null && ((bool)useDesignerPath))
                                bUseDesignerPath = true;

							string pathRelativeAdd = basePath != null ? basePath.ToString() : "";

                            // The path is adjusted only when BasePath is set, differs from the
                            // temporary path and no designer path is requested. Neither dependency
                            // gives "..", language only gives "", and theme only gives "../<owner
                            // name>". Both dependencies leave BasePath as it is.
                            if (!String.IsNullOrEmpty(pathRelativeAdd) && pathRelativeAdd != PathHelper.TemporaryPath && !bUseDesignerPath)
                            {
                                if (!localizableImage.ThemeDependant && !localizableImage.LanguageDependant)
                                    pathRelativeAdd = "..";
                                else if (!localizableImage.ThemeDependant && localizableImage.LanguageDependant)
                                    pathRelativeAdd = "";
                                else if (localizableImage.ThemeDependant && !localizableImage.LanguageDependant)
                                    pathRelativeAdd = string.Format("../{0}", refpartowner.Name);
                            }


                            // The file name is the image name plus the extension of the item's
                            // name. For a theme-only image "Logo" with owner "Modern", this gives
                            // "../Modern" combined with "Logo" and that extension.
                            path = Path.Combine(pathRelativeAdd, localizableImage.Name + FileHelper.GetExtension(si.Name));
                        }

                        string escapedFileName = "";
                        if (!string.IsNullOrEmpty(path) && path.Length > 2 && path[1] == ':')
                            escapedFileName = "file:///";
                        string fileName = escapedFileName + path.Replace("\\", "/");
                        return string.Format("url({0})", Uri.EscapeUriString(fileName));
                    }
                }
                else if (destinationType == typeof(JsonString))
                {
                    // Reuses the base KMString form. A null or KMString.Null result gives null.
                    KMString kstring = base.ConvertTo(context, culture, value, typeof(KMString)) as KMString;
                    if (kstring == null || kstring == KMString.Null)
                        return null;
                    return new JsonString(kstring.Data);
                }
                else if (destinationType == typeof(CaldaTro.Common.Parts.WebForm.WebFormCompatibleXKMString))
                {
                    if (value is LocalizableImageReference && (((LocalizableImageReference)value).IsNoneRef))
                        return null;
                    
                    // Emits the object's name, which ConvertFrom tags with the image type GUID
                    // when it reads it back.
                    return new CaldaTro.Common.Parts.WebForm.WebFormCompatibleXKMString(((KBObjectReference)value).GetName(model));
                }

				
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	[TypeConverterAttribute(typeof(Converters.ParseAttributeListConverter ))]
	public class ParseAttributesList : OrderType
	{
		/// <summary>
		/// The constant lets callers know the parser without an instance; ParserType returns it.
		/// </summary>
		public const Jalnora.Architecture.Language.Parser.ParserType Parser = Jalnora.Architecture.Language.Parser.ParserType.AttributeList;
		#region Constructors

		/// <summary>
		/// Creates a new empty instance of ParseAttributesList
		/// </summary>
		public ParseAttributesList()
			: base()
		{

		}

		/// <summary>
		/// Creates an instance of <see cref="ParseAttributesList"/>
		/// </summary>
		/// <param name="data">A string that follows the format of <see cref="ParseAttributesList"/></param>
		public ParseAttributesList( ParseableString data )
			: base( data )
		{

		}

		#endregion

		#region Overrides of ParseableString

		public override Jalnora.Architecture.Language.Parser.ParserType ParserType
		{
			get { return Parser; }
		}

		#endregion

	}


	#region SDTItemType

	/// <summary>
	/// Deine el tipo de dato que debe tener cada item de un SDT.
	/// El tipo de dato puede estar escrito literalmente (boolean, etc) o ser el tipo de dato de un atributo de la base de datos
	/// o de otra variable
	/// </summary>
	[TypeConverter(typeof (Converters.SDTItemConverter))]
	public class SDTItemType : ParseableString
	{
		/// <summary>
		/// The constant is returned by ParserType, so this string is parsed as an SDT item type.
		/// </summary>
		public const Jalnora.Architecture.Language.Parser.ParserType Parser = Jalnora.Architecture.Language.Parser.ParserType.SDTItemType;

		#region Constructors

		/// <summary>
		/// Crea una instancia vacía de SDTItemType
		/// </summary>
		public SDTItemType()
		{
		}

		/// <summary>
		/// Crea una nueva instancia de SDTItemType
		/// </summary>
		/// <param name="data">Un string que debe cumplir con el formato para SDTItemType</param>
		public SDTItemType( ParseableString data )
			: base( data.Parent, data.Data )
		{
		}
		#endregion

		#region Overrides of ParseableString

		public override Jalnora.Architecture.Language.Parser.ParserType ParserType
		{
			get { return Parser; }
		}

		#endregion
	}

	public class SDTItemTypeSettingsAttribute : System.Attribute
	{
		private string m_VarProperty;

		/// <summary>	
		/// Inicializa una instancia de SDTItemTypeSettingsAttribute
		/// </summary>
		/// <param name="args">Configuración del tipo.
		/// Puedo usar los siguiente values:
		///  * VarProperty
		/// </param>
		public SDTItemTypeSettingsAttribute( Jalnora.Common.Properties.CustomAttributeArgument args ):base()
		{
            // Read from the attribute argument named "VarProperty".
            VarProperty = args.GetValue( "VarProperty" );
		}
		public string VarProperty
		{
			get { return m_VarProperty; }
			set { m_VarProperty = value; }
		}
	}
	#endregion

    [TypeConverter(typeof(SDTLevelConverter))]
    public class SDTLevelType
    {
        /// <summary>
        /// Sentinel with no variable and no member. ObjectData gives "" and ToString gives
        /// "(none)".
        /// </summary>
        public static SDTLevelType NONE = new SDTLevelType(null, null);

        public const char SEPARATOR = ',';

        private readonly Variable m_Variable;
        private readonly string m_Member;

        public SDTLevelType(Variable var, string member)
        {
            m_Variable = var;
            m_Member = member;
        }

        public Variable Variable
        {
            get { return m_Variable; }
        }

        public string Member
        {
            get { return m_Member; }
        }

        /// <summary>
        /// Gives "" with no variable, the Id alone with no member, otherwise "id,member". Variable
        /// 4 with member "Items" gives "4,Items".
        /// </summary>
        public string ObjectData
        {
            get
            {
                if (m_Variable == null)
                    return string.Empty;
                if (m_Member == null)
                    return m_Variable.Id.ToString();
                return m_Variable.Id + SEPARATOR.ToString() + m_Member;
            }
        }

        /// <summary>
        /// Display form: variable "Order" with member "Items" gives "&amp;Order.Items"; with no
        /// member it gives "&amp;Order".
        /// </summary>
        public override string ToString()
        {
            if (m_Variable == null)
                return "(none)";
            return "&" + m_Variable.Name + (m_Member == null ? "" : "."+m_Member);
        }
    }

}
