/*
 * Any non-empty string is valid. An empty or null value is invalid only when the owning KBObject's
 * model has an Objective-C environment whose EXEC_TYPE is "ConnMac".
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;
using Jalnora.Udm.Framework;
using System.Linq;

namespace CaldaTro.Common.Resolvers
{
	public class DevelopmentTeamIdValidResolver : IValidResolver
	{
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			string str = value as string;
			if (string.IsNullOrEmpty(str))
			{
				// A bag that is not a PropertyManager, or whose owner is not a KBObject, skips the
				// check and counts as valid.
				PropertyManager propertyManager = propertyBag as PropertyManager;
				if (propertyManager != null)
				{
					KBObject owner = propertyManager.Owner as KBObject;
					if (owner != null)
					{
						KBModel model = owner.Model;
						if (model != null)
						{
							// A template model is swapped for its environment's target model
							// before environments are searched.
							if (model.Type == ModelType.Template)
							{
								model = model.Environment.TargetModel;
							}
							// Only the first environment using the ObjectiveC generator is
							// checked.
							GxEnvironment iOSEnvironment = model.GetAs<GxModel>().Environments.FirstOrDefault((GxEnvironment e) => e.Generator == (int)CaldaTro.Common.Entities.GeneratorType.ObjectiveC);
							if (iOSEnvironment != null && iOSEnvironment.Properties.GetPropertyValue<string>("EXEC_TYPE") == "ConnMac")
							{
                                return false;
							}
						}
					}
				}
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
