/*
 * Gives a default exposed name. A collection variable gets a name derived from its DataTypeString.
 * Any other object uses its Name, which is why Name is listed as a dependency.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class ExposedNameDefaultResolver : IDefaultResolver
	{
		private string[] m_Dependencies = new string[] { "Name" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			Variable var = (properties as PropertyManager).PropertiesObject as Variable;
			if (var != null && var.IsCollection)
			{
				string name = properties.GetPropertyValue<string>("DataTypeString");
				if (name != null)
				{
					// Text from the first '(' onward is dropped. "Customer(x)" becomes "Customer",
					// and it becomes "CustomerCollection" when the variable is not based on a
					// domain.
					int parPos = name.IndexOf('(');
					if (parPos > 0)
					{
						name = name.Substring(0, parPos);
					}
					if (var.DomainBasedOn == null)
					{
						name += "Collection";
					}

					value = name;
				}
				else
				{
					// A collection variable without DataTypeString still counts as resolved, with
					// an empty name.
					value = "";
				}
				return true;
			}
			string name2 = properties.GetPropertyValue<string>("Name");
			if (name2 != null)
			{
				value = name2;
				return true;
			}
			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
		#endregion

	}
}
