/*
 * Hides the validation-failure message for BLOB datatypes. For GUID datatypes it is hidden when
 * the model, or its target model if MDD, uses generator id 16. Every other datatype shows it.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;
using CaldaTro.Common.Services;
using System.Windows.Forms;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Common.Resolvers.Visible
{
	public class ValidateFailMessageVisibleResolver : IVisibleResolver
	{
		#region ICustomResolver
		public bool IsVisible(IPropertyBag properties)
		{
			string type = properties.GetPropertyValue<string>("OBJ_DATATYPE");
			if (type == "DT_GUID")
			{
				KBModel model = ResolverHelper.GetModel(properties);
				if (model != null)
				{
					if (model.Type == ModelType.MDD)
						model = model.Environment.TargetModel;
					// An MDD model without a target model falls back to visible.
					if (model == null)
						return true;
					GxModel gxModel = model.GetAs<GxModel>();
					return !(gxModel.Environment.Generator == 16);
				}
				// A GUID datatype with no model in the bag is also shown.
				return true;
			}
			return (type != "DT_BLOB");
		}

		public string[] GetDependencies()
		{
			return new string[] { "OBJ_DATATYPE" };
		}
		#endregion
	}
}
