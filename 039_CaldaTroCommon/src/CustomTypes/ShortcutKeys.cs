/*
 * Holds a keyboard shortcut as one key from the nested Keys enum plus Alt, Ctrl and Shift flags.
 * The flags stay stored but read as false while the key is None. IsValid accepts None, function
 * keys and navigation keys alone, and requires a modifier for digits and letters. KeysConverter
 * turns Keys into display text and back, showing number keys as digits and None as "(None)".
 */
using System;
using System.ComponentModel;
using System.Globalization;
using CaldaTro.Common.Converters;

namespace CaldaTro.Common.CustomTypes
{
	[Serializable]
	[TypeConverter(typeof(ShortcutKeysConverter))]
	public class ShortcutKeys : IComparable, IComparable<ShortcutKeys>, ICloneable
	{
		private Keys m_Key;
		private bool m_Alt;
		private bool m_Ctrl;
		private bool m_Shift;

		#region Properties

		/// <summary>
		/// Returns a new instance on every get, so changing the result never affects other callers.
		/// </summary>
		public static ShortcutKeys None
		{
			get { return new ShortcutKeys(Keys.None); }
		}

		#endregion

		#region Constructors

		public ShortcutKeys() : this (Keys.None) {}

		public ShortcutKeys(Keys key)
		{
			m_Key = key;
			m_Alt = false;
			m_Ctrl = false;
			m_Shift = false;
		}
		#endregion
		
		public Keys Key 
		{
			get { return m_Key; }
			set { m_Key = value; }
		}
		
		public bool Alt 
		{
			// Stored flags survive a change to None. For example, after setting Control, then Key
			// = None and then Key = F5, Control reads true again.
			get { return m_Key == Keys.None ? false : m_Alt; }
			set { m_Alt = value; }
		}

		public bool Control 
		{
			get { return m_Key == Keys.None ? false : m_Ctrl; }
			set { m_Ctrl = value; }
		}

		public bool Shift
		{
			get { return m_Key == Keys.None ? false : m_Shift; }
			set { m_Shift = value; }
		}

		public bool HasModifiers()
		{
			return m_Key == Keys.None ? false : m_Alt || m_Ctrl || m_Shift;
		}

		/// <summary>
		/// F5 alone or Keys.None is valid; Keys.A is valid only with at least one modifier, e.g.
		/// Ctrl+A.
		/// </summary>
		public bool IsValid()
		{
			switch (m_Key)
			{
				case Keys.None :
				case Keys.F1 :
				case Keys.F2 :
				case Keys.F3 :
				case Keys.F4 :
				case Keys.F5 :
				case Keys.F6 :
				case Keys.F7 :
				case Keys.F8 :
				case Keys.F9 :
				case Keys.F10 :
				case Keys.F11 :
				case Keys.F12 :
				case Keys.PgUp :
				case Keys.PgDn :
				case Keys.Ins :
				case Keys.Del :
				case Keys.Home :
				case Keys.End :
					return true;
			}
			return HasModifiers();
		}

		public int CompareTo(object obj)
		{
			return CompareTo(obj as ShortcutKeys);
		}

		/// <summary>
		/// Only an exact match gives 0: the same key and, unless that key is None, the same three
		/// raw flags. Every other case, null included, gives -1, so this tests equality rather than
		/// ordering.
		/// </summary>
		public int CompareTo(ShortcutKeys other)
		{
			if (other == null || m_Key != other.m_Key)
				return -1;
			if (m_Key != Keys.None)
			{
				if (this.m_Alt != other.m_Alt || this.m_Ctrl != other.m_Ctrl || this.m_Shift != other.m_Shift)
					return -1;
			}
			return 0;
		}

		public object Clone()
		{
			// Copies the raw flags, including those hidden while the key is None.
			return new ShortcutKeys(m_Key){m_Alt = this.m_Alt, m_Ctrl = this.m_Ctrl, m_Shift = this.m_Shift};
		}

		#region KeysConverter Class
		public class KeysConverter : TypeConverter
		{
			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			{
				if (sourceType == typeof(string))
					return true;

				return base.CanConvertFrom(context, sourceType);
			}

			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{
				if (destinationType == typeof(string))
					return true;
				
				return base.CanConvertTo(context, destinationType);
			}

			/// <summary>
			/// Input is lowercased, using the culture when one is given. "(none)" and single digits
			/// are matched explicitly, and other text is parsed case-insensitively, so "pgup" gives
			/// PgUp. Text that fails to parse returns null instead of throwing.
			/// </summary>
			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
			{
				if (value != null && value.GetType() == typeof(string))
				{
					string str = culture == null ? value.ToString().ToLower() : value.ToString().ToLower(culture);
					switch (str)
					{
						case "(none)" :
							return Keys.None;
						case "0" :
							return Keys.Num0;
						case "1" :
							return Keys.Num1;
						case "2" :
							return Keys.Num2;
						case "3" :
							return Keys.Num3;
						case "4" :
							return Keys.Num4;
						case "5" :
							return Keys.Num5;
						case "6" :
							return Keys.Num6;
						case "7" :
							return Keys.Num7;
						case "8" :
							return Keys.Num8;
						case "9" :
							return Keys.Num9;
						default :
							try
							{
								return Enum.Parse(typeof(Keys), str, true);
							}
							catch (Exception)
							{
								return null;
							}
					}
				}

				return base.ConvertFrom(context, culture, value);
			}

			/// <summary>
			/// None becomes SpecString.Default for SpecString and "(None)" for string, number keys
			/// become digits, and other keys become their enum names. A value that is not a Keys
			/// makes the cast throw and returns null.
			/// </summary>
			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
			{
				if (value != null)
				{
					if (destinationType == typeof(string) || destinationType == typeof(SpecString))
					{
						string str = string.Empty ;
						Keys key ;
						try
						{
							key = (Keys)value;
							switch (key)
							{
								case Keys.None : 
									if (destinationType == typeof(SpecString))
										return SpecString.Default;
									str = "(None)";
									break ;
								case Keys.Num0 :
									str = "0" ;
									break ;
								case Keys.Num1 :
									str = "1" ;
									break ;
								case Keys.Num2 :
									str = "2" ;
									break ;
								case Keys.Num3 :
									str = "3" ;
									break ;
								case Keys.Num4 :
									str = "4" ;
									break ;
								case Keys.Num5 :
									str = "5" ;
									break ;
								case Keys.Num6 :
									str = "6" ;
									break ;
								case Keys.Num7 :
									str = "7" ;
									break ;
								case Keys.Num8 :
									str = "8" ;
									break ;
								case Keys.Num9 :
									str = "9" ;
									break ;
								default :
									str = key.ToString() ;
									break ;
							}
						}
						catch (Exception)
						{
							return null;
						}

						if (destinationType == typeof(SpecString))
							return new SpecString(str);

						return str;
					}
				}

				return base.ConvertTo(context, culture, value, destinationType);
			}
		}
		#endregion
		
		#region Keys Enum
		/// <summary>
		/// Values are implicit and sequential from None = 0, and the attribute makes property grids
		/// use KeysConverter for Key.
		/// </summary>
		[TypeConverter(typeof(KeysConverter))]
		public enum Keys
		{
			/* Nothing */
			None,
			/* Number Keys */
			Num0, Num1, Num2, Num3, Num4, Num5, Num6, Num7, Num8, Num9,
			/* Some letters */
			A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Z,
			/* Function Keys */
			F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
			/* Other Keys */
			PgUp, PgDn, Ins, Del, Home, End,
		}
		#endregion
	}
}
