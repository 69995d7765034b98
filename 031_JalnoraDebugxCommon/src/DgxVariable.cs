/*
 * Models the variables the debugged program reports at a step. A base record holds a kind, a name
 * and a value, and subclasses add row and column counts or raw XML. A TypeConverter turns a string
 * into a DgxVariableSdt and back. The converter is attached to DgxVariableSdt through the
 * TypeConverter attribute, so component-model conversion of that type goes through FromXml.
 */
using System;

using CaldaTro.Common;
using System.ComponentModel;
using System.Globalization;
using CaldaTro.Common.Data.Definitions;
using CaldaTro.Common.CrossCutting;

namespace Jalnora.Debugx.Common
{
	/// <summary>
	/// A variable's value as the debugged program reported it at a step.
	/// </summary>
	public class DgxVariable
	{
		public enum VariableType
		{
			Character,
			SDT
		}

		/// <summary>
		/// The parameterless constructor leaves this as Character, the enum's first member. Vectors
		/// and matrices are built only that way, so they keep that kind.
		/// </summary>
		private VariableType m_type;
		private string m_name;
		private object m_value;

		public DgxVariable()
		{
		}

		public DgxVariable(VariableType type, string name, object value)
		{
			m_type = type;
			m_name = name;
			m_value = value;
		}

		public VariableType Type
		{
			get { return m_type; }
			set { m_type = value; }
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public object Value
		{
			get { return m_value; }
			set { m_value = value; }
		}
	}

	//VECTOR
	public class DgxVariableVector : DgxVariable
	{
		int m_rows = 0;
		public int Rows
		{
			get { return m_rows; }
			set { m_rows = value; }
		}
	}

	//MATRIX
	public class DgxVariableMatrix : DgxVariableVector
	{
		int m_cols = 0;
		public int Columns
		{
			get { return m_cols; }
			set { m_cols = value; }
		}
	}

	//SDT
	[TypeConverter(typeof(DgxVariableSdtConverter))]
	public class DgxVariableSdt : DgxVariable
	{
		string m_xml;
		public string Xml
		{
			get { return m_xml; }
			set { m_xml = value; }
		}
		public static DgxVariableSdt FromXml(string xml)
		{
			// Rewrites each %27 to "<" and each %26 to ">"; Name and Value stay unset.
			xml = xml.Replace("%27", "<");
			xml = xml.Replace("%26", ">");
			return new DgxVariableSdt() { Xml = xml };
		}
		public DgxVariableSdt()
		{
			this.Type = DgxVariable.VariableType.SDT;
		}

		public DgxVariableSdt(string name, object value)
			: base(DgxVariable.VariableType.SDT, name, value)
		{
		}
	}

	public class DgxVariableSdtConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string))
				return true;
			else
				return false;
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
				return true;
			else
				return false;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// A null or non-string value yields an empty DgxVariableSdt rather than an exception.
			if (value != null && value.GetType() == typeof(string))
				return DgxVariableSdt.FromXml(value.ToString());
			else
				return new DgxVariableSdt();
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType != typeof(string))
				return null;
			if (value != null && value is DgxVariableSdt)
			{
				// Only the invariant culture gets the stored XML. Any other culture gets the fixed
				// label "SDT", and a value of another type gets an empty string.
				if (culture == CultureInfo.InvariantCulture)
					return ((DgxVariableSdt)value).Xml;
				else
					return "SDT";
			}
			return string.Empty;
		}
	}
}
