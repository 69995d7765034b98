using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Image height: default 17, read-only while AutoResize is true so the size follows the image.
	/// </summary>
	internal sealed class FORMIMGHeightResolver : FORMIMGResourceResolverBase, IDefaultResolver, IReadOnlyResolver
	{
        /// <summary>
        /// Height is recomputed when any of these change, since auto sizing depends on font, border
        /// and bound attribute.
        /// </summary>
        private static string[] m_dependencies = new string[]
        {
            "AutoResize", "Font", "BorderStyle", "BorderWidth", "AttID" };
		#region IDefaultResolver Members

		/// <summary>
		/// Must stay in step with the Height definition's DefaultValue of 17.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 17;
			return true;
		}

		#endregion
		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (0 == this.TypedCompare(propertyBag, "AutoResize", true))
			{
				// If the image its autoresized, the height will be readonly and setted to a default value(the image size)
				return true;
			}

			return false;
		}

		#endregion
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

	}
}
