/*
 * Checks measure strings as digits, an optional decimal part, then an optional unit from
 * ValidUnits, e.g. "12.5em" or "100"; null or empty passes.
 */
using Jalnora.Common.Properties;
using System.Text.RegularExpressions;

namespace CaldaTro.Common.Resolvers
{
	public class MeasureValidResolver: IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
            if (value == null || string.IsNullOrEmpty(value.ToString()))
				return true;
            return Regex.IsMatch(value.ToString(), string.Format("^[0-9]+(\\.[0-9]+)?({0})?$", ValidUnits));
        }

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

        protected virtual string ValidUnits
        {
            get { return "px|em|ex|in|cm|mm|pt|pc|%|chr|row"; }
        }
    }

    /// <summary>
    /// The width variant drops %, chr and row, so "50%" fails here but passes the base check.
    /// </summary>
    public class MeasureWidthValidResolver : MeasureValidResolver
    {
        protected override string ValidUnits
        {
            get { return "px|em|ex|in|cm|mm|pt|pc"; }
        }
    }
}
