/*
 * Lets a property point either at an Image object of the model or at a plain URL, and converts
 * between that and text. ObjData gives the stored form, "[id]" for an image or the raw URL.
 * ObjName gives the display name, and URL resolves an image to a wiki URL. The converter reads
 * plain text as an image name and StringStorage as a bracketed id. Where either lookup fails, it
 * treats the text as a URL.
 */
using System;
using System.ComponentModel;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;
using CaldaTro.Common.Wiki;
using Jalnora.Common;

namespace CaldaTro.Common.CustomTypes
{
	[CustomPropertyFeel()]
	[Serializable]
	[TypeConverter(typeof(ImageReferenceConverter))]
	public class ImageReference
	{
		/// <summary>
		/// Each constructor sets one of these and leaves the other null; every getter checks _image
		/// first.
		/// </summary>
		Image _image;
		string _url;

		public ImageReference(Image image)
		{
			_image = image;
		}

		public ImageReference(string url)
		{
			_url = url;
		}

		public string ObjData
		{
			get
			{
				// An image whose key id is 42 is stored as "[42]", the form ConvertFrom parses
				// back from StringStorage.
				if (_image != null)
					return "[" + _image.Key.Id.ToString() + "]";
				else
					return _url;
			}
		}

		public string ObjName
		{
			get
			{
				if (_image != null)
					return _image.Name;
				else
					return _url;
			}
		}

		public string URL
		{
			get
			{
				if (_image != null)
				{
					// The wrapper is disposed once the URL has been computed.
					using (ImageWrapper image = _image.GetImage().Image.GetImage())
					{
						return ContentHelper.Wiki.GetUrl(image.Image, _image.Name);
					}
				}
				else
					return _url;
			}
		}
	}

	public class ImageReferenceConverter : TypeConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return false;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return false;
		}

		private const char KEY_START_DELIMITER = '[';
		private const char KEY_END_DELIMITER = ']';

		public override object ConvertFrom(ITypeDescriptorContext context,
		System.Globalization.CultureInfo culture, object value)
		{
			// Lookups use the design model obtained from the property context.
			KBModel model = PropertyContextHelper.GetModel(context).GetDesignModel();

			if (value.GetType() == typeof(string))
			{
				String stringValue = value.ToString();

				// Blank or whitespace-only text clears the value (null) instead of producing a
				// reference.
				if (stringValue.Trim().Length == 0)
					return null;

				// Display text is matched by image name; if no image has that name, the text is
				// kept as a URL.
				Image image = Image.Get(model, stringValue);

				if (image != null)
					return new ImageReference(image);
				else
					return new ImageReference(stringValue);
			}
			else if (value.GetType() == typeof(StringStorage))
			{
				String stringValue = (value as StringStorage).Data;

				if (stringValue.Trim().Length == 0)
					return null;

				int imageId;
				// "[42]" parses to id 42 and loads that Image. "[abc]", "[]" or an id with no
				// Image falls through to a URL reference holding the raw text.
				if ((stringValue[0] == KEY_START_DELIMITER) && (stringValue[stringValue.Length - 1] == KEY_END_DELIMITER) &&
					(Int32.TryParse(stringValue.Substring(1, stringValue.Length - 2), out imageId)))
				{
					EntityKey key = EntityKey.CreateKey<Image>(imageId);
					Image image = KBObject.Get(model, key) as Image;
					if (image != null)
						return new ImageReference(image);
				}

				return new ImageReference(stringValue);
			}
			else
				return null;
		}

		public override object ConvertTo(ITypeDescriptorContext context,
		System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			ImageReference imageReference = value as ImageReference;

			// Anything that is not an ImageReference converts to null, whatever the destination.
			if (imageReference == null)
				return null;

			if (destinationType == typeof(string))
			{
                // Invariant culture yields the stored "[id]" form for persistence; any other
                // culture yields the display name.
                if (culture == System.Globalization.CultureInfo.InvariantCulture)
                    return imageReference.ObjData;
                else
                    return imageReference.ObjName;
			}
			else if (destinationType == typeof(StringStorage))
				return new StringStorage(imageReference.ObjData);
			else
				return null;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || sourceType == typeof(StringStorage);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || destinationType == typeof(StringStorage);
		}
	}
}
