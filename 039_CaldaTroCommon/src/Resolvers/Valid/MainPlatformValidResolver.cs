/*
 * Accepts a main platform only if the bag's boolean property named after that platform is true.
 * The value is compared with Equals against Android, BLACKBERRY, Ios, Windows8 and WindowsPhone in
 * turn. Null is accepted, and any other value is rejected.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers.Valid
{
	public class MainPlatformValidResolver : IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (value == null)
			{
				return true;
			}

			if (value.Equals(Properties.SMARTDEVICE.MainPlatform_Values.Android))
			{
				return propertyBag.GetPropertyValue<bool>(Properties.SMARTDEVICE.MainPlatform_Values.Android);
			}

			if (value.Equals("BLACKBERRY"))
			{
				return propertyBag.GetPropertyValue<bool>("BLACKBERRY");
			}

			if (value.Equals(Properties.SMARTDEVICE.MainPlatform_Values.Ios))
			{
				return propertyBag.GetPropertyValue<bool>(Properties.SMARTDEVICE.MainPlatform_Values.Ios);
			}

			if(value.Equals(Properties.SMARTDEVICE.MainPlatform_Values.Windows8))
			{
				return propertyBag.GetPropertyValue<bool>(Properties.SMARTDEVICE.MainPlatform_Values.Windows8);
			}

			// WindowsPhone is the last case, so an unrecognised value fails Equals here and
			// returns false without reading any property.
			return value.Equals(Properties.SMARTDEVICE.MainPlatform_Values.WindowsPhone) && propertyBag.GetPropertyValue<bool>(Properties.SMARTDEVICE.MainPlatform_Values.WindowsPhone);
		}
		#endregion

		public string[] GetDependencies()
		{
			// Lists the same five flags that IsValid reads.
			return new[]
				{
					Properties.SMARTDEVICE.MainPlatform_Values.Android,
					"BLACKBERRY", 
					Properties.SMARTDEVICE.MainPlatform_Values.Ios, 
					Properties.SMARTDEVICE.MainPlatform_Values.Windows8,
					Properties.SMARTDEVICE.MainPlatform_Values.WindowsPhone
				};
		}
	}
}
