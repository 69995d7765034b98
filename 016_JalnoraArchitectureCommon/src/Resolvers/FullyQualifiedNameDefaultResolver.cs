/*
 * Supplies the default fully qualified name of a KB object reached through ResolverHelper, the bag
 * itself or its manager's owner: the object's qualified name as text.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Resolvers
{
	/// <summary>
	/// The fully qualified name defaults to the object's module path and name.
	/// </summary>
	internal class FullyQualifiedNameDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			KBObject obj = ResolverHelper.GetObject<KBObject>(properties);
			if (obj == null)
				return false;
			QualifiedName name = obj.QualifiedName;
			// With no QualifiedName the plain Name is used, so a found object always reports a
			// default.
			value = name != null ? name.ToString() : obj.Name;
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return new string[] { "Name", "Folder" };
		}
		#endregion
	}
}
