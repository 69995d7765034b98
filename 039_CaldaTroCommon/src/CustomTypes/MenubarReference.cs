/*
 * Models a menubar setting that either points at a menubar object or holds one of three special
 * options, Default, None or Callers, carried with an empty key. The converter lists these options
 * first and then every menubar name of the design model. It parses display text back into the
 * shared option instances and hands all other text to the base reference converter. Writing out
 * maps options to their display text or to fixed SpecString codes, substitutes the inner reference
 * for missing objects, and marks SpecString results as object-typed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Helpers.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Design;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.CustomTypes
{
	[Serializable]
	[TypeConverter(typeof(MenubarReferenceConverter))]
	public class MenubarReference : KBObjectReference
	{		
		/// <summary>
		/// Object is the enum's zero value, so references built from a key or a KBObject carry it
		/// without setting Option.
		/// </summary>
		public enum MenubarOptions
		{
			Object, None, Default, Callers
		}

		/// <summary>
		/// These shared instances are returned by ConvertFrom, so changing their Option would
		/// change it for every holder.
		/// </summary>
		internal static MenubarReference CallersOptionKey = new MenubarReference(MenubarOptions.Callers);
		internal static MenubarReference DefaultOptionKey = new MenubarReference(MenubarOptions.Default);
		internal static MenubarReference NoneOptionKey = new MenubarReference(MenubarOptions.None);

		private MenubarOptions m_Option;

		public MenubarReference(EntityKey key)
			: base(key)
		{
		}

		public MenubarReference(KBObject kbObject)
			: base(kbObject)
		{
		}

		private MenubarReference(MenubarOptions option)
			: this(EntityKey.Empty)
		{
			Option = option;
		}

		public MenubarOptions Option
		{
			get
			{
				return m_Option;
			}
			set
			{
				m_Option = value;
			}
		}

		/// <summary>
		/// Equality needs both the base reference equality and the same Option, so the three
		/// special instances differ even though their keys are all empty.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ((MenubarReference)(obj as MenubarReference) == null)
				return false;
			return base.Equals(obj) && Option == ((MenubarReference)obj).Option;
		}

		/// <summary>
		/// The hash ignores Option, which is consistent with Equals since equal references also
		/// pass base equality.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class MenubarReferenceConverter : KBObjectReferenceConverter
	{
		public const string CALLERS_OPTION_DISPLAY = "(Caller's)";
		public const string DEFAULT_OPTION_DISPLAY = "(Default)";
		public const string NONE_OPTION_DISPLAY = "(None)";
		
		/// <summary>
		/// The three option displays always come first, followed by one entry per menubar name of
		/// the design model.
		/// </summary>
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList l = new ArrayList();
			KBModel model = PropertyContextHelper.GetModel(context);
			KBModel designModel = null;
			if (model != null)
				designModel = model.GetDesignModel();
			l.Add(DEFAULT_OPTION_DISPLAY);
			l.Add(NONE_OPTION_DISPLAY);
			l.Add(CALLERS_OPTION_DISPLAY);

			foreach (Menubar menubar in Menubar.GetAll(designModel))
			{
				l.Add(menubar.Name);
			}

			return new TypeConverter.StandardValuesCollection(l);
		}

		private bool CanConvertFromSupportedTypes(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || sourceType == typeof(KMString) || sourceType == typeof(StringStorage);
		}

		/// <summary>
		/// Matching is case-insensitive, so "(none)" returns NoneOptionKey. Other input goes to the
		/// base converter, and its key is rewrapped as a new reference with Option left at Object;
		/// a non-reference result gives null.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if (value != null && CanConvertFromSupportedTypes(context, value.GetType()))
			{
				string str = value.ToString();
				if (string.Compare(str, DEFAULT_OPTION_DISPLAY, true) == 0)
					return MenubarReference.DefaultOptionKey;
				else if (string.Compare(str, NONE_OPTION_DISPLAY, true) == 0)
					return MenubarReference.NoneOptionKey;
				else if (string.Compare(str, CALLERS_OPTION_DISPLAY, true) == 0)
					return MenubarReference.CallersOptionKey;
			}

			KBObjectReference innerRef = base.ConvertFrom(context, culture, value) as KBObjectReference;
			if (innerRef == null)
				return null;
			return new MenubarReference(innerRef.EntityKey);
		}

		private bool CanConvertToSupportedTypes(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || destinationType == typeof(KMString) || destinationType == typeof(StringStorage) || destinationType == typeof(SpecString);
		}

		/// <summary>
		/// The special options become their display text, or for SpecString the codes "Default",
		/// "*None" and "*Previous". An Object option leaves str null and falls through to the base
		/// conversion.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			MenubarReference menuRef = value as MenubarReference;
			if (CanConvertToSupportedTypes(context, destinationType) && menuRef != null)
			{
				string str = null;
				switch (((MenubarReference)value).Option)
				{
					case MenubarReference.MenubarOptions.Default :
						str = DEFAULT_OPTION_DISPLAY;
						break;
					case MenubarReference.MenubarOptions.None :
						str = NONE_OPTION_DISPLAY;
						break;
					case MenubarReference.MenubarOptions.Callers :
						str = CALLERS_OPTION_DISPLAY;
						break;
				}

				if (!string.IsNullOrEmpty(str))
				{
					if (string.Compare(str, DEFAULT_OPTION_DISPLAY, true) == 0)
					{
						if (destinationType == typeof(string))
							return DEFAULT_OPTION_DISPLAY;
						else if (destinationType == typeof(KMString))
							return new KMString(DEFAULT_OPTION_DISPLAY);
						else if (destinationType == typeof(StringStorage))
							return new StringStorage(DEFAULT_OPTION_DISPLAY);
						else if (destinationType == typeof(SpecString))
							return new SpecString("Default");
					}
					else if (string.Compare(str, NONE_OPTION_DISPLAY, true) == 0)
					{
						if (destinationType == typeof(string))
							return NONE_OPTION_DISPLAY;
						else if (destinationType == typeof(KMString))
							return new KMString(NONE_OPTION_DISPLAY);
						else if (destinationType == typeof(StringStorage))
							return new StringStorage(NONE_OPTION_DISPLAY);
						else if (destinationType == typeof(SpecString))
							return new SpecString("*None");
					}
					else if (string.Compare(str, CALLERS_OPTION_DISPLAY, true) == 0)
					{
						if (destinationType == typeof(string))
							return CALLERS_OPTION_DISPLAY;
						else if (destinationType == typeof(KMString))
							return new KMString(CALLERS_OPTION_DISPLAY);
						else if (destinationType == typeof(StringStorage))
							return new StringStorage(CALLERS_OPTION_DISPLAY);
						else if (destinationType == typeof(SpecString))
							return new SpecString("*Previous");
					}
				}
			}

			// For SpecString output, a key typed as MissingKBObject is replaced by its inner
			// reference when it has one, and otherwise written as "*None".
			if (menuRef != null && destinationType == typeof(SpecString))
			{
				if (menuRef.EntityKey != null && menuRef.EntityKey.Type == typeof(MissingKBObject).GUID)
				{
					KBModel model = PropertyContextHelper.GetModel(context);
					MissingKBObject missingObject = menuRef.GetKBObject(model) as MissingKBObject;
					if (missingObject != null && missingObject.InnerReference != null)
					{
						// If this is a missing object, we should pass the old guid in SpecString.
						value = missingObject.InnerReference;
					}
					else
					{
						// If this is a missing object, we should pass (None) in SpecString.
						return new SpecString("*None");
					}
				}
			}

			object result = base.ConvertTo(context, culture, value, destinationType);
			// SpecString results from the base converter get PropTypeName set to "object" before
			// returning.
			if (result != null && destinationType == typeof(SpecString))
				((SpecString)result).PropTypeName = "object";
			return result;
		}
	}
}
