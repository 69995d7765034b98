/*
 * Turns stored font text into Font objects and reports fonts that could not be found. A
 * StringStorage value with a context is parsed by the base FontConverter. When the Font it yields
 * names a different font than the one requested, a warning goes to the output. If the value
 * belongs to a KB object, the OnFontConversionFailure event is raised first, so a handler can
 * abort the conversion with an exception. Every other input goes straight to FontConverter.
 */
namespace CaldaTro.Common.Converters
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;

	using Jalnora.Common;
	using Jalnora.Common.Diagnostics;
	using Jalnora.Common.Encodings;
	using Jalnora.Common.Helpers.Types;
	using Jalnora.Common.Properties;
	using Jalnora.Architecture.Common.Entities;
	using Jalnora.Architecture.Common.Events;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Architecture.Language.Parser;
	using Jalnora.Architecture.Language.Services;
	using CaldaTro.Common.Helpers;
	using CaldaTro.Common.Resources;
	using CaldaTro.Common.CustomTypes;
	using CaldaTro.Common.Parts.WebForm;

	public class FontTypeConverter : FontConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (context != null)
			{
				// KMString and StringStorage are accepted only when a context is present; without
				// one the base converter decides.
				if (sourceType == typeof(KMString) || sourceType == typeof(StringStorage))
					return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		[KBEventPublication("event://KnowledgeBase/Internal/OnFontConversionFailure")]
		public event EventHandler<OnFontConversionFailureArgs> OnFontConversionFailure;

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if (value is StringStorage && context != null)
			{
				StringStorage storage = (StringStorage)value;
				value = storage.Data;

				// A null culture is replaced by the invariant one, so the stored text is parsed
				// the same way whatever the current culture is.
				Font result = (Font)base.ConvertFrom(context, culture ?? System.Globalization.CultureInfo.InvariantCulture, value);

				// If original font was not found, fall back to system's font.
				if (result != null && !result.OriginalFontName.Equals(result.Name, StringComparison.InvariantCultureIgnoreCase))
				{
					String message = Messages.FormatFontNotFound(result.OriginalFontName);
					KBObject obj = KBObjectHelper.GetFromObject(context.Instance);

					if (obj != null)
					{
						message = Messages.FormatFontNotFoundIn(result.OriginalFontName, obj.GetFullName());
						// The event is raised between Participate and Revoke on the KB's event
						// service, with args carrying the object and the raw stored font text.
						obj.Model.KB.Events.Participate(this);
						OnFontConversionFailureArgs args = new OnFontConversionFailureArgs(obj, storage.Data);
						if (OnFontConversionFailure != null)
							OnFontConversionFailure(this, args);
						obj.Model.KB.Events.Revoke(this);

						// Abort is read only after the handlers have run; with no KB object no
						// event is raised and the mismatch only produces the warning.
						if (args.Abort)
						{
							// if we are converting for a property within a property dialog, display error for easier detection.
							TypeDescriptorContext tdc = context as TypeDescriptorContext;
							if(tdc != null)
								tdc.AddError(message);
							throw new GxException(message);
						}
					}
					
					CommonServices.Output.AddWarningLine(message);
				}

				return result;
			}
			return base.ConvertFrom(context, culture, value);
		}
	}
}
