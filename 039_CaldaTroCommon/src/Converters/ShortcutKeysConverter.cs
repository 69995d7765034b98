/*
 * Converts ShortcutKeys to and from text of the form "Key (Alt, Control, Shift)", and to a
 * SpecString call of the form scut('Key',[ alt,ctrl,shft ]). The key itself goes through the type
 * converter registered for the Keys enum in both directions, and this class handles only the
 * modifiers. Key text that the enum converter rejects, or text with more than one '(', parses to
 * ShortcutKeys.None.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;

using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;

using SKeys = CaldaTro.Common.CustomTypes.ShortcutKeys.Keys;


namespace CaldaTro.Common.Converters
{
	[CacheTypeConverterResult]
	public class ShortcutKeysConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return (sourceType == typeof(string));
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return (destinationType == typeof(string) || destinationType == typeof(SpecString));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			ShortcutKeys shortcutKeys = ShortcutKeys.None;
			if (value != null && value.GetType() == typeof(string))
			{
				string strValue = ((string)value).Trim();
				// For "F5 (Alt, Shift)" the split gives "F5 " and "Alt, Shift)". The key is then
				// trimmed, and the trailing ')' is removed from the modifier list.
				string[] split = strValue.Split(new char[] { '(' });
				string key;
				string modifierKeys;
				if (split == null || split.Length <= 1)
				{
					key = strValue;
					modifierKeys = null;
				}
				else if (split.Length == 2)
				{
					key = split[0].Trim();
					modifierKeys = split[1].TrimEnd(new char[] { ')' });
				}
				else
				{
					// More than one '(' can't be read as key plus modifier list.
					return ShortcutKeys.None;
				}
				try
				{
					shortcutKeys.Key = (SKeys)TypeDescriptor.GetConverter(typeof(SKeys)).ConvertFrom(context, culture, key);
				}
				catch (Exception)
				{
					return ShortcutKeys.None;
				}
				if (!string.IsNullOrEmpty(modifierKeys))
				{
					split = modifierKeys.Split(new char[] { ',' });
					if (split != null && split.Length > 0)
					{
						foreach (string s in split)
						{
							// Modifier names are compared in lower case and unknown names are
							// ignored. Both "control"/"ctrl" and "shift"/"shft" are accepted, so
							// the SpecString spellings parse too.
							string modifierKey = (culture == null) ? s.Trim().ToLower() : s.Trim().ToLower(culture);
							switch (modifierKey)
							{
								case "alt":
									shortcutKeys.Alt = true;
									break;
								case "control":
								case "ctrl":
									shortcutKeys.Control = true;
									break;
								case "shift":
								case "shft":
									shortcutKeys.Shift = true;
									break;
							}
						}
					}
				}
			}
			return shortcutKeys;
		}


		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				// A value that isn't ShortcutKeys falls through to the base ConvertTo.
				ShortcutKeys sckeys = value as ShortcutKeys;
				if (sckeys != null)
				{
					string result = TypeDescriptor.GetConverter(typeof(SKeys)).ConvertTo(context, culture, sckeys.Key, typeof(string)) as string;
					string modifierKeys;
					if (sckeys.HasModifiers())
					{
						// Modifiers are written in Alt, Control, Shift order, for example "F5
						// (Control, Shift)", and parsing that text gives back the same flags.
						List<string> keys = new List<string>(3);
						if (sckeys.Alt)
							keys.Add("Alt");
						if (sckeys.Control)
							keys.Add("Control");
						if (sckeys.Shift)
							keys.Add("Shift");
						modifierKeys = string.Join(", ", keys.ToArray());
						result = string.Format("{0} ({1})", result, modifierKeys);
					}

					return result;
				}
			}
			else if (destinationType == typeof(SpecString))
			{
				ShortcutKeys sckeys = value as ShortcutKeys;
				// A key of 0 or a value that isn't ShortcutKeys gives SpecString.Default.
				if (sckeys != null && (sckeys.Key != 0))
				{
					SpecString result = TypeDescriptor.GetConverter(typeof(SKeys)).ConvertTo(context, culture, sckeys.Key, destinationType) as SpecString;
					if (sckeys.HasModifiers())
					{
						List<string> keys = new List<string>(3);
						if (sckeys.Alt)
							keys.Add("alt");
						if (sckeys.Control)
							keys.Add("ctrl");
						if (sckeys.Shift)
							keys.Add("shft");
						// With Alt and Control set the output is scut('<key>',[ alt,ctrl ]), where
						// the key text comes from the Keys converter.
						return new SpecString(string.Format("scut('{0}',[ {1} ])", result, string.Join(",", keys.ToArray())));
					}
					else
						return new SpecString(string.Format("scut('{0}')", result));
				}
				else
					return SpecString.Default;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
