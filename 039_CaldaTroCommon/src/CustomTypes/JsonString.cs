/*
 * Wraps a string in its own type; ToString returns the value unchanged.
 */
namespace CaldaTro.Common.CustomTypes
{
	public class JsonString
	{
		public JsonString(string value)
		{
			this.Value = value;
		}

		public string Value
		{
			get;
			set;
		}

		public override string ToString()
		{
			return this.Value;
		}
	}
}
