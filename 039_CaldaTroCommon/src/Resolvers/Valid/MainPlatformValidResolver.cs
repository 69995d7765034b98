using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers.Valid
{
	public class MainPlatformValidResolver : IValidResolver
	{
		#region IValidResolver Members

		/// <summary>
		/// A chosen main platform is valid only if that platform's own boolean property is on; null
		/// means nothing chosen and passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (value == null)
			{
				return true;
			}

			if (value.Equals(Model.MainPlatform.MainPlatform_ENUM.ANDROID))
			{
				return propertyBag.GetPropertyValue<bool>(Model.MainPlatform.MainPlatform_ENUM.ANDROID);
			}

			// BLACKBERRY is matched by a literal name with no enum constant, and its flag is read
			// under the same name.
			if (value.Equals("BLACKBERRY"))
			{
				return propertyBag.GetPropertyValue<bool>("BLACKBERRY");
			}

			if (value.Equals(Model.MainPlatform.MainPlatform_ENUM.IOS))
			{
				return propertyBag.GetPropertyValue<bool>(Model.MainPlatform.MainPlatform_ENUM.IOS);
			}

			if(value.Equals(Model.MainPlatform.MainPlatform_ENUM.WIN8))
			{
				return propertyBag.GetPropertyValue<bool>(Model.MainPlatform.MainPlatform_ENUM.WIN8);
			}

			// Any value that matches no listed platform is invalid.
			return value.Equals(Model.MainPlatform.MainPlatform_ENUM.WinPhone) && propertyBag.GetPropertyValue<bool>(Model.MainPlatform.MainPlatform_ENUM.WinPhone);
		}
		#endregion

		/// <summary>
		/// Lists every platform flag read above so the choice is revalidated when one is switched
		/// off.
		/// </summary>
		public string[] GetDependencies()
		{
			return new[]
				{
					Model.MainPlatform.MainPlatform_ENUM.ANDROID,
					"BLACKBERRY", 
					Model.MainPlatform.MainPlatform_ENUM.IOS, 
					Model.MainPlatform.MainPlatform_ENUM.WIN8,
					Model.MainPlatform.MainPlatform_ENUM.WinPhone
				};
		}
	}
}
