/*
 * Accepts only a boxed int from 4 to 30 inclusive; 30 passes, while 31, 3 or a boxed long fail.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class MaxNumericLengthValidResolver: IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (!(value is int))
				return false;
			else if ((int)value < 4 || (int)value > 30)
				return false;

			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
