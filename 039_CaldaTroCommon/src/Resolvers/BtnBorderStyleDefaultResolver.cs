/*
 * Finds a control's ButtonBorderStyle in the Theme referenced by its KB object, matching the
 * control's BaseClass and Class against the theme's styles. It always returns true. The value
 * stays "standard" when no PropertyManager, PropertiesObject, theme or matching style is found.
 */
namespace CaldaTro.Common.Resolvers
{
	using System;

	using Jalnora.Common.Properties;
	using Jalnora.Architecture.Common.Objects;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Objects.Themes;
	using CaldaTro.Common.Helpers;

	public class BtnBorderStyleDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Class is the only property this resolver lists as a dependency.
		/// </summary>
		private string[] m_dependencies = new string[] { "Class" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			// This fallback is what callers receive on every path that finds no matching style,
			// because the method never returns false.
			value = "standard";

			if(!(properties is PropertyManager))
				return true;

			PropertiesObject po = ((PropertyManager)properties).PropertiesObject;
			if (po != null)
			{
				KBObject obj = KBObjectHelper.GetFromObject(properties);
				KBObjectReference themeKey = obj.GetPropertyValue<KBObjectReference>("Theme");
				if (themeKey != null)
				{
					Theme themeObj = themeKey.GetKBObject(obj.Model) as Theme;
					if (themeObj != null)
					{
						string oClass = po.GetPropertyValueString("Class");
						string oBaseClass = po.GetPropertyValueString("BaseClass");

						// Look for the class.
						foreach (ThemeStyle tc in themeObj.ThemeStyles.Styles)
						{
							// Found BaseClass.
							if (tc.Name.Equals(oBaseClass))
							{
								// if they are the same, this is stop condition.
								if (tc.Name == oClass)
								{
									value = tc.GetPropertyValue("ButtonBorderStyle");
									return true;
								}

								// Look for the class inside the Style.
								foreach (ThemeStyle tc2 in tc.GetAllStyles())
								{
									// Found Class..
									if (tc2.Name == oClass)
									{
										value = tc2.GetPropertyValue("ButtonBorderStyle");
										return true;
									}
								}
								// The scan ends at the first style named BaseClass, whether or not
								// Class was found under it. Example: with BaseClass "Button" and
								// Class "BigButton" nested under it, the result is BigButton's
								// ButtonBorderStyle; if BigButton is absent, the result stays
								// "standard".
								break;
							}
						}
					}
				}
			}

			return true;
		}

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
		#endregion
	}
}
