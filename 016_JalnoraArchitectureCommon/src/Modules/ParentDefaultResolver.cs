/*
 * Gives the "Folder" property its default value, a reference to the key of the object's current
 * parent.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Modules
{
	/// <summary>
	/// The "Folder" property defaults to the object's current parent.
	/// </summary>
	internal class ParentDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			KBObject obj = ResolverHelper.GetObject<KBObject>(properties);
			if (obj == null)
				return false;
			EntityKey parentKey = obj.ParentKey;
			// A null parent key yields KBObjectReference.None rather than null, and true is still
			// returned, so a default is always supplied whenever the bag holds an object.
			value = parentKey != null ? new KBObjectReference(parentKey) : KBObjectReference.None;
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
