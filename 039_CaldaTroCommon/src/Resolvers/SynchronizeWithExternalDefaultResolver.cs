/*
 * Takes the default of SynchronizeWiki from the target model of the environment that owns the
 * documented object. It follows the chain PropertyManager, DocumentationPart owner, that part's
 * KBObject Model, and Environment.TargetModel. It returns false with a null value as soon as any
 * link is missing, or when the target value is null.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.Resolvers
{
	public class SynchronizeWithExternalDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			if (!(properties is PropertyManager))
				return false;

			if (!(((PropertyManager)properties).Owner is DocumentationPart))
				return false;

			// The Model property is cast directly, so it must hold a KBModel or null.
			KBModel model = (KBModel)((DocumentationPart)((PropertyManager)properties).Owner).KBObject.GetPropertyValue("Model");
			if (model == null)
				return false;

			KBModel targetModel = model.Environment.TargetModel;
			if (targetModel == null)
				return false;

			value = targetModel.GetPropertyValue("SynchronizeWiki");
			return value != null;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
