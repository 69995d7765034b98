/*
 * Defaults a property to false and lists ObjAlreadyPrivate and ObjIsStyle as dependencies. Its
 * read-only and visible state are decided from them.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPPrivateObjectResolver : WBPResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		static string[] m_dependencies = new string[] { "ObjAlreadyPrivate", "ObjIsStyle" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		/// <summary>
		/// Either flag equal to true is enough to lock the property, so it stays editable only when
		/// neither compares equal to true.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ObjAlreadyPrivate", true) == 0)
				return true;

			if (TypedCompare(propertyBag, "ObjIsStyle", true) == 0)
				return true;

			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
            return (TypedCompare(propertyBag, "ObjIsStyle", true) == 0) ? false : false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
