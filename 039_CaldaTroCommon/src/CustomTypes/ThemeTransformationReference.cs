/*
 * Represents a reference to a theme transformation and converts it for property editing and
 * storage. A reference holds either an entity key or, when no transformation has the typed name,
 * that name as a missing entity. The converter stores the key text, or the missing name, in
 * StringStorage and shows the transformation's current name as text, with "(none)" meaning no
 * reference. Its drop-down lists Empty followed by transformations sorted by name.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;
using System.ComponentModel;
using Jalnora.Udm.Framework.Design;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.CustomTypes
{
	[TypeConverter( typeof( ThemeTransformationReferenceConverter ) )]
	public class ThemeTransformationReference : ThemeElementEntityReference< ThemeTransformation >
	{
		/// <summary>
		/// Shared empty reference used as the "(none)" entry; the converter compares references
		/// against it with Equals.
		/// </summary>
		private static ThemeTransformationReference s_Empty = new ThemeTransformationReference();
		public ThemeTransformationReference()
		{
		}

		public ThemeTransformationReference( EntityKey key )
			: base( key )
		{
		}

		/// <summary>
		/// A null transformation leaves the key unset.
		/// </summary>
		public ThemeTransformationReference( ThemeTransformation themeTransform )
		{
			if( themeTransform != null )
				EntityKey = themeTransform.Key;
		}

		/// <summary>
		/// This constructor MUST NOT BE INVOKED outside of the ThemeTransformationReferenceConverter type
		/// </summary>
		internal ThemeTransformationReference( string missingEntityName )
			: base( missingEntityName )
		{
		}

		public static ThemeTransformationReference Empty
		{
			get{return s_Empty;}
		}
	}

	public class ThemeTransformationReferenceConverter : TypeConverter
	{
		/// <summary>
		/// Display and storage text meaning no transformation.
		/// </summary>
		private static string NONE = "(none)";

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
            return (sourceType == typeof(string) || (sourceType == typeof(StringStorage)) ||
                (sourceType == typeof(KMString)));
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
            return ((destinationType == typeof(string)) || 
                (destinationType == typeof(StringStorage)) ||
                (destinationType == typeof(KMString)));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
            // Requires a model from the context; without one, or for null input, the result is
            // null. "(none)" maps to null. Stored text that parses as an EntityKey becomes a key
            // reference directly. Any other text is looked up as a transformation name, and an
            // unknown name becomes a missing-entity reference so the typed text is kept.
            if (value != null)
            {
                Jalnora.Architecture.Common.Objects.KBModel model = Jalnora.Architecture.Common.Helpers.PropertyContextHelper.GetModel(context);
                if (model != null)
                {
                    string valString = value.ToString();
                    if (valString == NONE)
                        return null;

                    EntityKey key;
                    // Only StringStorage input is tried as a key, so typed text that happens to
                    // look like a key is still treated as a name.
                    if (value.GetType() == typeof(StringStorage) && EntityKey.TryParse(valString, out key))
                    {
                        return new ThemeTransformationReference(key);
                    }

                    ThemeTransformation transform = ThemeTransformation.Get(model, valString);

                    if (transform != null)
                        return new ThemeTransformationReference(transform);
                    else
                        return new ThemeTransformationReference(valString);
                }
            }
			return null;
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
            ThemeTransformationReference reference = value as ThemeTransformationReference;

            if (destinationType == typeof(string) || (destinationType == typeof(KMString)))
            {
                // The text starts as "(none)" and stays that way for null, Empty, a missing model,
                // or a key that no longer finds a ThemeTransformation.
                string valueString = NONE;
                if (reference != null && !reference.Equals(ThemeTransformationReference.Empty))
                {
                    if (!reference.IsMissingEntity)
                    {
                        Jalnora.Architecture.Common.Objects.KBModel model = Jalnora.Architecture.Common.Helpers.PropertyContextHelper.GetModel(context);
                        if (model != null)
                        {
                            ThemeTransformation theme = Jalnora.Architecture.Common.Objects.KBObject.Get(model, reference.EntityKey) as ThemeTransformation;
                            if (theme != null) valueString = theme.Name;
                        }
                    }
                    else 
                    {
                        valueString = reference.MissingEntityName;
                    }
                }

                if (destinationType == typeof(KMString))
                {
                    return new KMString(valueString);                
                }

                return valueString;
            }
            else if (destinationType == typeof(StringStorage))
            {
                // A key reference stores its key text and a missing one stores its name. A null
                // reference or an empty key returns the "(none)" string itself rather than a
                // StringStorage.
                if (reference != null)
                {
                    if (!reference.IsMissingEntity)
                    {
                        if (!EntityKey.IsNullOrEmpty(reference.EntityKey))
                            return new StringStorage(reference.EntityKey.ToString());
                    }
                    else
                    {
                        return new StringStorage(reference.MissingEntityName);
                    }
                }

                return NONE;
            }
			return base.ConvertTo( context, culture, value, destinationType );
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// Empty comes first, followed by one reference per distinct name in sorted order,
			// since SortedDictionary orders its keys. When the edited object is a Theme, names
			// come from its own style transforms and map to null, producing missing-name
			// references. Otherwise every ThemeTransformation in the model is listed by key, with
			// a later one replacing an earlier one of the same name. Without an instance or a
			// model, only Empty is offered.
			BaseCollection<ThemeTransformationReference> values = new BaseCollection<ThemeTransformationReference>();
			values.Add(ThemeTransformationReference.Empty);
			PropertiesObject instance = PropertiesObject.GetFrom(context.Instance);
			Jalnora.Architecture.Common.Objects.KBModel model = Jalnora.Architecture.Common.Helpers.PropertyContextHelper.GetModel(context);
			if (instance != null && model != null)
			{
				SortedDictionary<string, ThemeTransformation> valuesDic = new SortedDictionary<string, ThemeTransformation>();
				Theme theme = Jalnora.Architecture.Common.Helpers.PropertyContextHelper.GetObject(context) as Theme;
				if (theme != null)
				{
					foreach (CaldaTro.Common.Objects.Themes.ThemeTransform transform in theme.ThemeStyles.Transforms)
					{
						if (!valuesDic.ContainsKey(transform.Name)) valuesDic[transform.Name] = null;
					}
				}
				else
				{
					foreach (ThemeTransformation transform in ThemeTransformation.GetAll(model))
					{
						valuesDic[transform.Name] = transform;
					}
				}

				foreach (KeyValuePair<string, ThemeTransformation> kvp in valuesDic)
				{
					values.Add(kvp.Value != null ? new ThemeTransformationReference(kvp.Value.Key) : new ThemeTransformationReference(kvp.Key));
				}
			}

			return new StandardValuesCollection( values );
		}
	}
}
