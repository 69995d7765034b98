/*
 * While RPT_TEXT_MODE is on, only a boxed int border width of exactly 1 is valid; with it off, any
 * value passes.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Common.Resolvers
{
	public class RptBorderWidthValidResolver: IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			bool isRptTxt = propertyBag.GetPropertyValue<bool>("RPT_TEXT_MODE");
			if (!isRptTxt)
				return true;

			if (!(value is int))
				return false;
			int intValue = (int)value;
			return intValue == 1;
		}
		 
		public string[] GetDependencies()
		{
			return new string[] { "RPT_TEXT_MODE" };
		}
	
		#endregion
	}
}
