using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.WebForm;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A grid column's colour follows its grid's (as ColumnLinesColorDefaultResolver does for web
	/// columns); the subclasses name the grid's property.
	/// </summary>
	public abstract class GridColumnColorDefaultResolver : IDefaultResolver
	{
		private readonly string m_GridProperty;

		protected GridColumnColorDefaultResolver(string gridProperty)
		{
			m_GridProperty = gridProperty;
		}

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			IPropertyBag grid = ContextWebProp.GetParent(properties);
			value = grid != null ? grid.GetPropertyValue(m_GridProperty) : null;
			return value != null;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
