/*
 * Wraps a list of path entries separated by ';' and keeps it normalized. Every constructor, the
 * getter, the setter and ToString re-join the list and split it again, dropping empty entries.
 * ClassPathTypeConverter turns strings into ClassPathType and back through ToString.
 */
using System;
using System.ComponentModel;

namespace CaldaTro.Common.CustomTypes
{
	[Serializable]
	[TypeConverter(typeof(CaldaTro.Common.CustomTypes.ClassPathTypeConverter))]
	[Jalnora.Common.Properties.CustomPropertyFeel(Suggest = true)]
	public class ClassPathType
	{
		/// <summary>
		/// An empty string leaves the initial empty array and skips normalization.
		/// </summary>
		public ClassPathType(string pathList)
		{
			if (pathList != "")
			{
				m_pathList = pathList.Split(';');
				NormalizePathList();
			}
		}

		public ClassPathType(string[] pathList)
		{
			m_pathList = pathList;
			NormalizePathList();
		}

		private string[] m_pathList = new string[0];

		public string[] PathList
		{
			get
			{
				NormalizePathList();
				return m_pathList;
			}
			set
			{
				m_pathList = value;
				NormalizePathList();
			}
		}

		public override string ToString()
		{
			NormalizePathList();
			return string.Join(";", m_pathList);
		}

		/// <summary>
		/// Joining then splitting also breaks up entries that contain ';' themselves. For example,
		/// {"a;b", "", "c"} becomes "a;b;;c" and then {"a","b","c"}. Entries made only of spaces
		/// are kept, and a null list becomes an empty array.
		/// </summary>
		private void NormalizePathList()
		{
			if (m_pathList != null)
			{
				// Combining again and removing empty entries
				// to ensure a consistent data structure.
				string tmp = string.Join(";", m_pathList);
				m_pathList = tmp.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
				return;
			}
			m_pathList = new string[0];
		}
	}

	internal class ClassPathTypeConverter : StringConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			object obj = null;
			if (value != null && destinationType == typeof(string))
			{
				obj = value.ToString();
			}
			return obj;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			object obj = null;
			// Only an exact string is accepted; any other value gives null.
			if (value != null && value.GetType() == typeof(string))
			{
				obj = new ClassPathType(value.ToString());
			}
			return obj;
		}
	}
}
