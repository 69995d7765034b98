/*
 * Yields true only when the environment generator of the relevant model is 16, and false
 * otherwise. It always reports success.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.BL.Framework;


namespace CaldaTro.Common.Resolvers
{
	public class ModelBusinessComponentDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			// False stays the result whenever the model, its GxModel view or the environment is
			// missing.
			value = false;
			KBModel targetModel = ResolverHelper.GetModel(properties);
			if (targetModel != null)
			{
				// For the main model, the environment's target model is checked instead; the main
				// model itself is kept when no target is set.
				if (targetModel.Type == Jalnora.Udm.Framework.ModelType.Main)
					targetModel = targetModel.Environment.TargetModel ?? targetModel;
				GxModel gxModel = targetModel.GetAs<GxModel>();
				if (gxModel != null)
				{
					CaldaTro.Common.Entities.GxEnvironment env = gxModel.Environment;
					if (env != null)
						value = env.Generator == 16;
				}
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
