/*
 * Base class for handlers that save a byte payload as an entity-independent output of a KB object.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using System;
namespace CaldaTro.Common.Resolvers.Handlers
{
	public class PropertyToGivenObjKey
	{
		public const string ACTUAL_OBJECT_KEY = "__ActualObjectKey";
		public virtual bool SetModelEntityOutputProperty(IPropertyBag properties, int outputTypeId, byte[] data)
		{
			// Finds the object through the helper first, then falls back to the bag's owner when
			// that yields null.
			KBObject instance = CaldaTro.Common.Helpers.KBObjectHelper.GetFromObject(properties);
			if (instance == null)
			{
				PropertyManager propertyManager = properties as PropertyManager;
				if (propertyManager != null)
				{
					instance = propertyManager.Owner as KBObject;
				}
			}
			return this.SetModelEntityOutputProperty(instance, outputTypeId, data);
		}
		public virtual bool SetModelEntityOutputProperty(KBObject instance, int outputTypeId, byte[] data)
		{
			// A null object or one with Id 0 returns false without saving. Otherwise the data is
			// stored against the target model with the current UTC time, and true is returned.
			if (instance != null && instance.Id != 0)
			{
				EntityKey key = instance.Key;
				Entity.SaveEntityIndependentOutput(instance.Model.Environment.TargetModel, key, outputTypeId, 0, new DateTime?(DateTime.UtcNow), data);
				return true;
			}
			return false;
		}
	}
}
