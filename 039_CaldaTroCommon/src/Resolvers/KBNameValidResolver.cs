/*
 * Accepts a knowledge base name only when the value is a non-empty string that
 * NameValidator.ValidName approves; IsValid is virtual for subclasses.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Strings;

namespace CaldaTro.Common.Resolvers
{
	public class KBNameValidResolver : IValidResolver
	{
		public virtual bool IsValid(IPropertyBag propertyBag, object value)
		{
			string name = value as string;
			if (string.IsNullOrEmpty(name))
				return false;

			return NameValidator.ValidName(name);
		}

		#region IValidResolver Members

		public string[] GetDependencies()
		{
			return null;
        }

        #endregion
	}
}
