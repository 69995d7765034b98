/*
 * Checks a proposed name for a Variable that owns the bag's PropertyManager. The name must pass
 * Variable.IsValidName and must not be used by another variable of the same part, though it may
 * equal the variable's own name. Non-string or empty values and non-variable owners pass.
 */
using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class AttNameValidResolver : IValidResolver
	{
        bool m_SuspendValidation = false;
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (m_SuspendValidation) 
                return true;

			string strValue = value as string;
			
			PropertyManager manager = propertyBag as PropertyManager;
			if (manager != null && !string.IsNullOrEmpty(strValue) && manager.Owner is Variable)
			{
                // While the checks run, any nested call to IsValid returns true; the finally block
                // clears the flag even on an early return.
                m_SuspendValidation = true;
				try
				{
					if (!Variable.IsValidName(strValue))
                        return false; 
					Variable var = (Variable)manager.Owner;
					if (var.Part != null && var.Part.Variables != null && var.Part.Variables.Contains(var))
					{
						 
						Variable newVar = var.Part.GetVariable(strValue);
						if (newVar != null)
						{
							// A found variable is a clash unless the name is this variable's own,
							// e.g. re-entering "Total" for "Total".
							if (var.Name == null || var.Name != strValue)
								return false;
						}
					}
				}
				finally
				{
                    m_SuspendValidation = false;
				}
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
