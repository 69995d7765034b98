/*
 * Turns an image reference into its spec-string text for a model. Plain references are wrapped as
 * localizable ones, then converted with a shared converter in the current culture.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Specifier.Helper.Requests
{
	static class ImageInfo
	{
		private static LocalizableImageConverter s_Converter = new LocalizableImageConverter();

		public static string ImageToSpec(KBModel model, KBObjectReference image)
		{
			if (model == null)
				throw new ArgumentNullException("model");

			// A null image, or a result that is not a SpecString, yields null.
			if (image != null)
			{
				LocalizableImageReference reference = (image is LocalizableImageReference) ?
				(LocalizableImageReference)image :
				new LocalizableImageReference(image);

				SpecString value = s_Converter.ConvertTo(new TypeDescriptorContext(null, model), System.Globalization.CultureInfo.CurrentCulture, reference, typeof(SpecString)) as SpecString;
				if (value != null)
					return value.ToString();
			}
			return null;
		}
	}
}
