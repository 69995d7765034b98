/*
 * Gives a task property the literal default "(none)". It is shown only when PWFTaskType compares
 * equal to "U", and it lists PWFTaskPreHTMLApp and PWFTaskType as dependencies.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskPreHTMLAppTxtResolver : TaskResourceResolverBase , IDefaultResolver, IVisibleResolver 
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the literal text "(none)", not an empty string or null.
			value = "(none)";
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any nonzero comparison, for example PWFTaskType "S", hides the property.
			if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0)
				return false;

			return true;
		}

		#endregion
		
		static private string[] m_dependencies = new string[] { "PWFTaskPreHTMLApp", "PWFTaskType" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
