using System;
using System.Collections.Generic;
using System.Xml;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using Jalnora.GXplorer.Common.CustomTypes;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Runtime;
using Keys = CaldaTro.Common.Properties.QueryParameterPropertiesObject;

namespace Jalnora.GXplorer.Common.Parts
{
	/// <summary>
	/// A parameter of a query (&amp;Name in its filters): its name, description, type (the data type of
	/// the QUERYPARAMETERCUSTOMTYPE property, an eDBType), length, decimals, whether it is a collection,
	/// its value and what it is based on. Its properties are those of the QueryParameterPropertiesObject
	/// definition, whose resolvers (063's QParm* resolvers) read and set the same keys.
	/// </summary>
	[ObjectPropertyDefinition("QueryParameterPropertiesObject", "Gxplorer_CommonDefinition.xml", DefinitionLoader = "CaldaTro.Resolvers.QueryParameterPropertiesObjectDefinitionLoader, CaldaTro.Resolvers")]
	public class QueryParameter : PropertiesObject
	{
		private const string CountSuffix = "_Count";
		private static Dictionary<string, eDBType> s_MapTypes;

		private QueryStructurePart m_Structure;

		public QueryParameter(QueryStructurePart structure)
		{
			m_Structure = structure;
		}

		public QueryStructurePart Structure
		{
			get { return m_Structure; }
		}

		public string Name
		{
			get { return GetPropertyValue<string>(Keys.Name); }
			set { SetPropertyValue(Keys.Name, value); }
		}

		public string Description
		{
			get { return GetPropertyValue<string>(Keys.Description); }
			set { SetPropertyValue(Keys.Description, value); }
		}

		/// <summary>
		/// The parameter's type: the data type its custom type holds (numeric when none was set).
		/// </summary>
		public eDBType Type
		{
			get
			{
				AttCustomType customType = GetPropertyValue(Keys.DataType) as AttCustomType;
				return customType != null ? (eDBType)customType.DataType : eDBType.NUMERIC;
			}
			set
			{
				AttCustomType customType = GetPropertyValue(Keys.DataType) as AttCustomType;
				customType = customType != null ? (AttCustomType)customType.Clone() : new AttCustomType();
				customType.DataType = (int)value;
				SetPropertyValue(Keys.DataType, customType);
			}
		}

		public int Length
		{
			get { return GetPropertyValue<int>(Keys.Length); }
			set { SetPropertyValue(Keys.Length, value); }
		}

		public int Decimals
		{
			get { return GetPropertyValue<int>(Keys.Decimals); }
			set { SetPropertyValue(Keys.Decimals, value); }
		}

		public bool Signed
		{
			get { return GetPropertyValue<bool>(Keys.Signed); }
			set { SetPropertyValue(Keys.Signed, value); }
		}

		public bool IsCollection
		{
			get { return GetPropertyValue<bool>(Keys.IsCollection); }
			set { SetPropertyValue(Keys.IsCollection, value); }
		}

		public string Value
		{
			get { return GetPropertyValue<string>(Keys.Value); }
			set { SetPropertyValue(Keys.Value, value); }
		}

		/// <summary>
		/// The value of a collection parameter as its JSON text (the web IDE's, 057).
		/// </summary>
		public string ValueCollection
		{
			get { return GetPropertyValueString(Keys.CollectionValue); }
			set { SetPropertyValueString(Keys.CollectionValue, value); }
		}

		/// <summary>
		/// The value of a date or datetime parameter as its text (the web IDE's, 057).
		/// </summary>
		public string ValueDate
		{
			get { return GetPropertyValueString(Keys.DateValue); }
			set { SetPropertyValueString(Keys.DateValue, value); }
		}

		public QueryParameterBasedOn BasedOn
		{
			get { return GetPropertyValue(Keys.BasedOn) as QueryParameterBasedOn; }
			set { SetPropertyValue(Keys.BasedOn, value); }
		}

		/// <summary>
		/// The count parameter that stands beside a collection parameter (see CountParameterName).
		/// </summary>
		public bool IsCountParameter
		{
			get { return Name != null && Name.EndsWith(CountSuffix); }
		}

		/// <summary>
		/// The name of the parameter holding the number of items of the collection parameter name.
		/// </summary>
		public static string CountParameterName(string name)
		{
			return name + CountSuffix;
		}

		/// <summary>
		/// The query's kind of value for the parameter's type.
		/// </summary>
		public GeneXusType DataType()
		{
			switch (Type)
			{
				case eDBType.INTEGER:
					return GeneXusType.Integer;
				case eDBType.NUMERIC:
					return Decimals > 0 ? GeneXusType.Real : GeneXusType.Integer;
				case eDBType.CHARACTER:
				case eDBType.VARCHAR:
				case eDBType.LONGVARCHAR:
					return GeneXusType.Character;
				case eDBType.DATE:
					return GeneXusType.Date;
				case eDBType.DATETIME:
					return GeneXusType.DateTime;
				case eDBType.BOOLEAN:
					return GeneXusType.Boolean;
				default:
					return GeneXusType.Undefined;
			}
		}

		public QueryParameterRuntime ToQueryParameterRuntime()
		{
			return new QueryParameterRuntime(Name, Description, Type, IsCollection, Value);
		}

		/// <summary>
		/// The names that imported parameters give their types (the eDBType names, and the short forms).
		/// </summary>
		public static void LoadMapTypes()
		{
			if (s_MapTypes != null)
				return;
			Dictionary<string, eDBType> map = new Dictionary<string, eDBType>(StringComparer.OrdinalIgnoreCase);
			foreach (eDBType type in Enum.GetValues(typeof(eDBType)))
				map[type.ToString()] = type;
			map["Numeric"] = eDBType.NUMERIC;
			map["Character"] = eDBType.CHARACTER;
			map["VarChar"] = eDBType.VARCHAR;
			map["LongVarChar"] = eDBType.LONGVARCHAR;
			map["Date"] = eDBType.DATE;
			map["DateTime"] = eDBType.DATETIME;
			map["Boolean"] = eDBType.BOOLEAN;
			s_MapTypes = map;
		}

		/// <summary>
		/// Writes QueryParameter/Properties with the parameter's properties.
		/// </summary>
		internal void Serialize(XmlWriter xtw)
		{
			xtw.WriteStartElement("QueryParameter");
			xtw.WriteStartElement("Properties");
			xtw.WriteRaw(SerializeToXml());
			xtw.WriteEndElement();
			xtw.WriteEndElement();
		}

		internal void Deserialize(XmlNode node)
		{
			XmlNode properties = node.SelectSingleNode("Properties");
			DeserializeFromXml(properties.InnerXml);
		}

		internal string ToStringLanguage()
		{
			using (System.IO.StringWriter sw = new System.IO.StringWriter())
			using (XmlTextWriter textWriter = new XmlTextWriter(sw))
			{
				Serialize(textWriter);
				return sw.ToString();
			}
		}

		/// <summary>
		/// Reads a parameter as exported: Name, Description, Type (a type name, see LoadMapTypes), Length,
		/// Decimals, Signed, IsCollection and Value, as attributes or child elements.
		/// </summary>
		internal void KmwImport(XmlNode node, IReferenceResolver resolver)
		{
			LoadMapTypes();
			string text;
			if ((text = Read(node, "Name")) != null) Name = text;
			if ((text = Read(node, "Description")) != null) Description = text;
			eDBType type;
			if ((text = Read(node, "Type")) != null && s_MapTypes.TryGetValue(text.Trim(), out type)) Type = type;
			int number;
			if ((text = Read(node, "Length")) != null && int.TryParse(text, out number)) Length = number;
			if ((text = Read(node, "Decimals")) != null && int.TryParse(text, out number)) Decimals = number;
			if ((text = Read(node, "Signed")) != null) Signed = text.Trim().ToLower() == "true";
			if ((text = Read(node, "IsCollection")) != null) IsCollection = text.Trim().ToLower() == "true";
			if ((text = Read(node, "Value")) != null) Value = text;
		}

		private static string Read(XmlNode node, string name)
		{
			if (node.Attributes != null && node.Attributes[name] != null)
				return node.Attributes[name].Value;
			XmlNode child = node.SelectSingleNode(name);
			return child != null ? child.InnerText : null;
		}
	}
}
