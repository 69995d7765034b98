/*
 * Resolves the parent of a property bag that a PropertyManager holds for a KBObject. It reads the
 * bag's Model, follows that model's environment to its target model and returns the environment of
 * a GxModel built on it. Any other bag, or a missing model or target model, yields null.
 */
using System;
using Jalnora.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Common.Resolvers
{
	public class ObjectParentResolver : IParentResolver
	{
		#region IParentResolver Members

		public object GetParent(Jalnora.Common.Properties.IPropertyBag properties, string propNameFor)
		{
			if( properties is Jalnora.Common.Properties.PropertyManager && ((Jalnora.Common.Properties.PropertyManager)properties).Owner is KBObject )
			{
				KBModel objectModel = (KBModel)properties.GetPropertyValue("Model");

				if( objectModel != null )
				{
					KBModel targetModel = objectModel.Environment.TargetModel;
					if (targetModel != null)
					{
						GxModel gxModel = new GxModel(targetModel);
						return gxModel.Environment;
					}
				}
			}

			return null;
		}

		#endregion
	}
}
