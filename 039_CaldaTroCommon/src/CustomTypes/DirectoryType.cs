/*
 * Wraps a directory location string and shows it as text through ToString. DirectoryTypeConverter
 * builds a DirectoryType from a string and turns one back into its location. The location is
 * stored exactly as given and is never checked or changed.
 */
using System;
using System.ComponentModel;

namespace CaldaTro.Common.CustomTypes
{
	[Serializable]
	[TypeConverter(typeof(CaldaTro.Common.CustomTypes.DirectoryTypeConverter))]
	[Jalnora.Common.Properties.CustomPropertyFeel(Suggest = true, AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories)]
	public class DirectoryType
	{
		public DirectoryType()
		{
		}

		public DirectoryType(string location)
		{
			m_location = location;
		}

		/// <summary>
		/// Starts empty so that ToString on a default instance returns "" rather than null.
		/// </summary>
		private string m_location = "";

		public string Location
		{
			get { return m_location; }
			set { m_location = value; }
		}

		public override string ToString()
		{
			return m_location;
		}
	}

	public class DirectoryTypeConverter : StringConverter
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
			// Uses ToString, so any non-null value converts, not only a DirectoryType.
			if (value != null && destinationType == typeof(string))
			{
				obj = value.ToString();
			}
			return obj;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			object obj = null;
			// Only an exact string is converted; any other value yields null.
			if (value != null && value.GetType() == typeof(string))
			{
				obj = new DirectoryType(value.ToString());
			}
			return obj;
		}
	}
}
