/*
 * Finds a default path for the VFP program by checking registry type library keys under
 * HKEY_CLASSES_ROOT, newest version first from 9 down to 6. The default value of the first key
 * that yields one is used. If none does, it returns "vfp.exe", so it always reports success.
 */
using Jalnora.Common.Properties;
using Microsoft.Win32;

namespace CaldaTro.Common.Resolvers
{
	public class VFPPathDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// An empty array: this default depends on no other property.
		/// </summary>
		string[] m_dependencies = new string[0];

		private string KEY_VFP_6 = "TypeLib\\{008B6011-1F3D-11D1-B0C8-00A0C9055D74}\\6.0\\0\\win32";
		private string KEY_VFP_7 = "TypeLib\\{00622A11-90CF-11D3-BFD8-2C065D000000}\\7.0\\0\\win32";
		private string KEY_VFP_8 = "TypeLib\\{00A19611-D8FC-4A3E-A95F-FEA211444BF7}\\8.0\\0\\win32";
		private string KEY_VFP_9 = "TypeLib\\{002D2B11-C1FA-4193-B134-D86EAECC5250}\\9.0\\0\\win32";

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			// Each attempt writes to value, so on success the out value already holds the found
			// path.
			object vfp9 = value = getRegVfpPath(KEY_VFP_9);
			if (vfp9 != null) return true;

			object vfp8 = value = getRegVfpPath(KEY_VFP_8);
			if (vfp8 != null) return true;

			object vfp7 = value = getRegVfpPath(KEY_VFP_7);
			if (vfp7 != null) return true;

			object vfp6 = value = getRegVfpPath(KEY_VFP_6);
			if (vfp6 != null) return true;

			value = "vfp.exe";
			return true;
		}
		/// <summary>
		/// Returns the default (unnamed) value of the key, or null when the key is absent. A key
		/// that exists but has no default value also gives null, so the search moves on to the next
		/// version.
		/// </summary>
		private string getRegVfpPath(string vfpKey)
		{
			RegistryKey key = Registry.ClassesRoot.OpenSubKey(vfpKey);
			if (key != null)
			{
				return (string)key.GetValue(null);
			}
			else
				return null;
		}


		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
