/*
 * Helper for descriptors that compares two values using an operator string; it returns false for
 * null, unconvertible and unknown-operator cases.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalnora.Common.Wizard
{
	public abstract class WizardDescriptorBase
	{
		protected bool Compare(object val1, object val2, string op)
		{
			if (val1 == null)
				return false;		

			TypeConverter converter = TypeDescriptor.GetConverter(val1);

			if (converter == null)
				return false;

			// val2 is converted to val1's type first; if val2 is null, cannot be converted, or
			// conversion throws, the result is false.
			if (val2 != null && converter.CanConvertFrom(val2.GetType()))
			{
				try
				{
					val2 = converter.ConvertFrom(val2);
				}
				catch (Exception)
				{
					return false;
				}
				int v1;
				int v2;
				switch (op)
				{
					case "==":
						return val1.Equals(val2);
					case "!=":
						return !(val1.Equals(val2));
					case ">":
					case "<":
					case ">=":
					case "<=":
						// Strings are ordered by comparing CompareTo against 0; for example, "a"
						// vs "b" gives -1, so "<" is true.
						if (val1 is String)
						{
							string s_v1 = val1 as string;
							string s_v2 = val2 as string;
							v1 = s_v1.CompareTo(s_v2);
							v2 = 0;
						}
						else
						{
							v1 = (int)val1;
							v2 = (int)val2;
						}
						switch (op)
						{
							case "<":
								return v1 < v2;
							case "<=":
								return v1 <= v2;
							case ">":
								return v1 > v2;
							case ">=":
								return v1 >= v2;
						}
						break;
				}
			}
			return false;
		}
	}
}
