/*
 * Holds a smart device as an id and a display name and converts it to and from its stored and
 * displayed forms. StringStorage and KMString carry "id,name", while the displayed string is the
 * name alone. Turning a name back into a device looks up its id in the SmartDeviceList user
 * setting. A name with no entry there, or stored text without a comma, converts to null.
 */
namespace CaldaTro.Common.CustomTypes
{
	using System;

	using System.Xml;
    using System.ComponentModel;

	using Jalnora.Common.Helpers;
	using Jalnora.Common.Properties;
	using Jalnora.Common.Diagnostics;

    [Serializable]
	[TypeConverter(typeof(ExecSmartDeviceConverter))]
	public class ExecSmartDevice
	{
		private string m_Id;
		private string m_Name;

		public ExecSmartDevice(string id, string name)
		{
			m_Id = id;
			m_Name = name;
		}

		public string DeviceId
		{
			get
			{
				return m_Id;
			}

			set
			{
				m_Id = value;
			}
		}

		public string DeviceName
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
	}

	public class ExecSmartDeviceConverter: TypeConverter
	{
		public const string SMARTDEVICE_LIST = "SmartDeviceList";

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(StringStorage) || sourceType == typeof(KMString);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || destinationType == typeof(StringStorage) || destinationType == typeof(KMString);
		}

		/// <summary>
		/// Scans the List/Device elements of the setting's XML in order and returns the id
		/// attribute of the first element whose name attribute matches exactly (case-sensitive).
		/// Returns null when the setting is absent or nothing matches.
		/// </summary>
		private static string GetDeviceId(string name)
		{
            string deviceList;
			if (ConfigurationHelper.TryGetUserSetting(SMARTDEVICE_LIST, "Data", out deviceList))
            {
                XmlDocument doc = new XmlDocument();
                // A null XmlResolver keeps LoadXml from fetching external resources referenced by
                // the setting's XML.
                doc.XmlResolver = null;
                doc.LoadXml(deviceList);
            
                foreach (XmlElement e in doc.SelectNodes("List/Device"))
                {
                    if (name.Equals(e.GetAttribute("name")))
                    {
						return e.GetAttribute("id");
                    }
                }
            }
			return null;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
            if (value == null)
            {
                return null;
            }

			if (value is string)
			{
				string friendlyName = value.ToString();
				string id = GetDeviceId(friendlyName);

				if (id != null)
				{
					return new ExecSmartDevice(id, friendlyName);
				}
			}
    
            if (value is StringStorage || value is KMString)
            {
                string data = value.ToString();
				// Only the first comma splits, so the name may contain commas: "12,Phone, A" gives
				// id "12" and name "Phone, A".
				int pos = data.IndexOf(',');

				if (pos != -1)
				{
					return new ExecSmartDevice(data.Substring(0, pos), data.Substring(pos + 1));
				}
            }
            return null;
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
            ExecSmartDevice device = value as ExecSmartDevice;

            if (device == null)
            {
                return null;
            }

			if (destinationType == typeof(string))
			{
				return device.DeviceName;
			}

            if (destinationType == typeof(StringStorage))
			{
                return new StringStorage(device.DeviceId + ',' + device.DeviceName);
			}
   
			if (destinationType == typeof(KMString))
			{
                return new KMString(device.DeviceId + ',' + device.DeviceName);
			}
            // Any other destination returns the device unchanged.
            return value;
		}
	}
}
