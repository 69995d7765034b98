/*
 * Makes a line's height read-only and hidden when RPT_LINEDIRECTION equals Horizontal, and
 * editable and visible for any other value. GetDependencies names RPT_LINEDIRECTION as the one
 * property these answers read.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Layout;

namespace CaldaTro.Resolvers
{
	internal sealed class RPT_LINERPT_HEIGHTResolver : RPT_LINEResourceResolverBase,IReadOnlyResolver,
										IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			//ReadOnly Internal Implementation
			if (this.Compare(propertyBag, "RPT_LINEDIRECTION", "Horizontal") == 0)
			{
				{//OnValue
					return (true);
				}
			}
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			//Visible Internal Implementation
			if (this.Compare(propertyBag, "RPT_LINEDIRECTION", "Horizontal") == 0)
			{
				{//OnValue=False
					return (false);
				}
			}

			return true;//default visible value
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		/// <summary>
		/// Static, so every instance returns this same array.
		/// </summary>
		private static string[] m_dependencies = new string[] {"RPT_LINEDIRECTION", };
	}
}
