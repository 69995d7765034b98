using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

namespace Jalnora.Aldanix.Common.Services
{
	/// <summary>
	/// Enum converter whose standard values skip fields marked Browsable(false) and the member
	/// named "UseEnvironmentPropertyValue". The private constructor means it is only created by
	/// reflection, such as through TypeConverter attributes.
	/// </summary>
	public class CustomEnumConverter<T> : EnumConverter where T : struct
	{
		private CustomEnumConverter() : base(typeof(T)) { }

		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// The list is built once and cached in Values for later calls.
			if (Values == null)
			{
				Type typeReal = TypeDescriptor.GetReflectionType(this.EnumType);
				if (typeReal == null)
				{
					typeReal = EnumType;
				}
				System.Reflection.FieldInfo[] fields = typeReal.GetFields(BindingFlags.Static | BindingFlags.Public);
				ArrayList list = null;
				if (((fields != null) && (fields.Length > 0)))
				{
					list = new ArrayList(fields.Length);
				}
				if (list != null)
				{
					foreach (FieldInfo field in fields)
					{
						BrowsableAttribute attribute = null;
						// When several Browsable attributes appear, the last one wins.
						foreach (Attribute attr in field.GetCustomAttributes(typeof(BrowsableAttribute), false))
						{
							attribute = attr as BrowsableAttribute;
						}
						if ((attribute == null) || (attribute.Browsable == true))
						{
							object value = null;
							try
							{
								// This member is left out of selection lists even though it stays
								// a valid enum value.
								if ((field.Name != null)&&(field.Name!="UseEnvironmentPropertyValue"))
									value = Enum.Parse(base.EnumType, field.Name);
							}
							catch (ArgumentException)
							{
							}
							if (value != null)
							{
								list.Add(value);
							}
						}
					}
					// Sorting uses the base comparer so the order matches the standard
					// EnumConverter.
					IComparer comparer = base.Comparer;
					if (comparer != null)
					{
						list.Sort(comparer);
					}
				}
                // An enum without public static fields yields a collection over null.
                Array dest = (list != null) ? list.ToArray() : null;
                this.Values = new TypeConverter.StandardValuesCollection(dest);
			}
			return Values;
		}

	}
}
