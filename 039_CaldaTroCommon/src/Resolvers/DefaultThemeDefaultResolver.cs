/*
 * Picks a default theme for a model. An EldeRenModel gets a theme looked up by name, chosen from
 * its WebFormDefaults setting. Any other model takes the Theme property of its design model, but
 * only when that design model is an EldeRenModel. Every path that cannot produce a value returns
 * false with a null value.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
	public class DefaultThemeDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			if (properties is PropertyManager)
			{
				KBModel env = (properties as PropertyManager).PropertiesObject as KBModel;
				if (env != null)
				{
					if (env.Type == ModelType.EldeRenModel)
					{
						string themeName;
                        // Flat web form defaults select the "Flat" theme, and any other setting
                        // selects "EldeRenXEv2". If Theme.Get finds nothing, no default is given.
                        if (env.GetPropertyValue<int>("WebFormDefaults") == (int)WebFormDefaultsType.Flat)
                        {
                            themeName = "Flat";
                        }
                        else
                        {
                            themeName = "EldeRenXEv2";
                        }
                    
                        KBObject theme = Theme.Get(env, themeName);
						if (theme != null)
						{
							value = new KBObjectReference(theme);
							return true;
						}
					}
					else
					{
						// The value read here is returned as it is. A null Theme still counts as
						// resolved, because the method returns true.
						KBModel model = env.GetDesignModel();
						if (model != null)
						{
							if (model.Type != ModelType.EldeRenModel)
								return false;

							value = model.GetPropertyValue("Theme");
							return true;
						}
					}
				}
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
    }
}
