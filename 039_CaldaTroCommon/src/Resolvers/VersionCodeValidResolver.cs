/*
 * Accepts a string with exactly two dot-separated parts that each parse as int, such as "1.2".
 * "1", "1.2.3" and "1.x" fail, as do non-strings.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class VersionCodeValidResolver : IValidResolver
	{
		#region IValidResolver Members
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (value is string)
            {
                string[] valueSplitted = ((string)value).Split('.');
                int i;
                // int.TryParse allows a sign and surrounding whitespace, so " -1.2" passes.
                if (valueSplitted.Length == 2 && int.TryParse(valueSplitted[0], out i) && int.TryParse(valueSplitted[1], out i))
                    return true;
            }
            return false;
        }
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
