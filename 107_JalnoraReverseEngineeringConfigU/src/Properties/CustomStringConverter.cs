using System.ComponentModel;

namespace Jalnora.ReverseEngineering.Config.Properties
{
	/// <summary>
	/// A string property whose values are picked from a list (valuesArray, filled by each subclass).
	/// </summary>
	public class CustomStringConverter : StringConverter
	{
		protected string[] valuesArray = new string[0];

		public string[] GetValuesArray()
		{
			return valuesArray;
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(valuesArray);
		}
	}
}
