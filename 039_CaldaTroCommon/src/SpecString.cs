/*
 * Pairs a string value with the property type name it carries in a spec. The type name defaults to
 * "str" and can be changed later, while the value is fixed at construction. Default holds an empty
 * string typed as "str", and ToString returns the bare value.
 */
namespace CaldaTro.Common
{
	public class SpecString	
	{
		/// <summary>
		/// Shared instance; because PropTypeName has a setter, a change through it is seen by every
		/// user of Default.
		/// </summary>
		public static readonly SpecString Default= new SpecString(string.Empty);

		// Property type names as used in spec
		public const string NumericType="num";
		public const string ObjectType="object";
		public const string ParamsType="params";
		public const string SourceType="source";
		public const string StringType="str";
		public const string ValuesType="values";

		public const string ImageType = "image";

		string m_strValue;
		string m_PropTypeName;
		
		public SpecString(string strValue)
		: this(strValue, StringType)
		{
		}
		
		public SpecString(string strValue,string proptypename)
		{
			m_strValue=strValue;
			m_PropTypeName=proptypename;
		}
		public string Value
		{
			get{ return m_strValue; }
		}
		public string PropTypeName
		{
			get{ return m_PropTypeName; }
			set { m_PropTypeName = value; }
		}

		public override string ToString()
		{
			return Value;
		}
	}
}
