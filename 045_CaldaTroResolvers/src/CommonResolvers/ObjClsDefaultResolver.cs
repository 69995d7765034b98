using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.WebForm;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A control's GxObjClass is its container's (the grid or form that holds it); with no container
	/// there is no default.
	/// </summary>
	public class ObjClsDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			IPropertyBag parent = ContextWebProp.GetParent(properties);
			if (parent != null)
			{
				value = parent.GetPropertyValue("GxObjClass");
				return value != null;
			}
			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
