/*
 * Wraps a string with value equality and treats null as empty. ToString, Equals and GetHashCode
 * all use the null-coalesced text, so StringValue(null) equals StringValue("") and shares its hash
 * code.
 */
namespace CaldaTro.Common.CustomTypes
{
	using System;

	public class StringValue
	{
		private readonly string m_Value;

		public StringValue(string str)
		{
			m_Value = str;
		}

		public override string ToString()
		{
			return m_Value ?? String.Empty;
		}

		public override bool Equals(object obj)
		{
			StringValue other = obj as StringValue;
			return other != null && String.Equals(ToString(), other.ToString(), StringComparison.InvariantCulture);
		}

		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}
	}
}
