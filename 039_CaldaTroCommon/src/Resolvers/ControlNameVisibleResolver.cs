/*
 * Three visibility resolvers for a control-name property. The base resolver shows it unless the
 * AttID reference, or ColAttId when AttID is absent, refers to an attribute. The RPT_ATT variant
 * also requires the knowledge manager to be available, and RPT_CTRL depends on that availability
 * alone.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class ControlNameVisibleResolver : IVisibleResolver
	{
		#region ICustomResolver
		public virtual bool IsVisible(IPropertyBag properties)
		{
			AttributeVariableReference attId = properties.GetPropertyValue("AttID") as AttributeVariableReference;
			// ColAttId is read only when AttID is missing or is not an AttributeVariableReference.
			if (attId == null)
				attId = properties.GetPropertyValue("ColAttId") as AttributeVariableReference;
			return(attId == null || !attId.IsAttribute);
		}

		public string[] GetDependencies()
		{
			return new string[] { "AttID", "ColAttId" };
		}
		#endregion
	}

	public class ControlName_RPT_ATT_VisibleResolver : ControlNameVisibleResolver
	{
		public override bool IsVisible(IPropertyBag properties)
		{
			return Jalnora.Architecture.BL.Framework.Services.BLServices.IsKnowledgeManagerAvailable && base.IsVisible(properties);
		}
	}

	public class ControlName_RPT_CTRL_VisibleResolver : IVisibleResolver
	{
		#region ICustomResolver
		public virtual bool IsVisible(IPropertyBag properties)
		{
			return Jalnora.Architecture.BL.Framework.Services.BLServices.IsKnowledgeManagerAvailable;
		}

        public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
