/*
 * Lets a property grid edit a DeviceType as text and offers a fixed list of device names. Strings
 * are wrapped into DeviceType objects and shown back through ToString. The drop-down list is built
 * from the devices DeviceManager reports for the NetCF device type, and because the list is
 * exclusive, the user can pick only those entries.
 */
namespace CaldaTro.Common.CustomTypes
{
	using System;
	using System.ComponentModel;
	using Jalnora.Common.Helpers.Devices;
	using System.Collections;
	using Jalnora.Common.Helpers;

	public class DeviceTypeTypeConverter: TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			DeviceType result = null;
			if (value != null)
			{
				if (value != null && value.GetType() == typeof(string))
				{
					result = new DeviceType(value.ToString());
				}
				// A non-string value leaves result null, so it converts to null rather than
				// throwing.
				return result;
			}
			return null;
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			object result = null;
			if (destinationType == typeof(string))
			{
				// A null value shows as an empty string; any destination other than string yields
				// null.
				if (value == null)
				{
					return string.Empty;
				}
				result = value.ToString();
			}
			return result;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
            DEVICE_TYPE dt = DEVICE_TYPE.NetCF;
			ArrayList lstValues = new ArrayList();
			ArrayList devices = DeviceManager.GetDeviceList(dt);
			foreach (Device d in devices)
			{
				lstValues.Add(new DeviceType(d.Name));
			}
			return new StandardValuesCollection(lstValues);
		}
	}
}
