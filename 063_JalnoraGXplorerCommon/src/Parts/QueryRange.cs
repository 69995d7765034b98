using System;
using System.Collections.Generic;
using System.Xml;
using Jalnora.Architecture.Common.Services;
using Jalnora.GXplorer.Runtime;

namespace Jalnora.GXplorer.Common.Parts
{
	/// <summary>
	/// One range of a filter: an operator (its id, e.g. id_EQ or id_INTERVAL4, and the text the query
	/// language shows, e.g. "=") with its left value and, for the intervals, its right value. A value is a
	/// QueryValue or a QueryElement. The collection (QueryRangeCollection) serializes, imports and merges
	/// its ranges through these members.
	/// </summary>
	public class QueryRange
	{
		private static readonly Dictionary<string, string> s_Descriptions = new Dictionary<string, string>
		{
			{ "id_EQ", "=" }, { "id_LT", "<" }, { "id_GT", ">" }, { "id_LE", "<=" }, { "id_GE", ">=" },
			{ "id_NE", "<>" }, { "id_Like", "like" }, { "id_isnull", "is null" },
			{ "id_INTERVAL1", "()" }, { "id_INTERVAL2", "(]" }, { "id_INTERVAL3", "[)" }, { "id_INTERVAL4", "[]" }
		};

		private QueryStructurePart m_Structure;
		private string m_Operator = "id_EQ";
		private object m_LeftValue;
		private object m_RightValue;
		private bool m_IsNotCondition;

		public QueryRange(QueryStructurePart structure)
		{
			m_Structure = structure;
		}

		/// <summary>
		/// The operator's id (id_EQ, id_LT … id_INTERVAL1..4, id_isnull).
		/// </summary>
		public string Operator
		{
			get { return m_Operator; }
			set { m_Operator = value; }
		}

		/// <summary>
		/// The operator as the query language writes it; setting it sets the operator id it stands for.
		/// </summary>
		public string OperatorDescription
		{
			get
			{
				string description;
				return s_Descriptions.TryGetValue(m_Operator, out description) ? description : m_Operator;
			}
			set
			{
				string text = (value ?? "").Trim().ToLower();
				foreach (KeyValuePair<string, string> pair in s_Descriptions)
				{
					if (pair.Value == text || pair.Key.ToLower() == text)
					{
						m_Operator = pair.Key;
						return;
					}
				}
				if (text == "!=")
					m_Operator = "id_NE";
				else if (text == "isnull" || text == "null")
					m_Operator = "id_isnull";
				else
					m_Operator = value;
			}
		}

		public object LeftValue
		{
			get { return m_LeftValue; }
			set { m_LeftValue = value; }
		}

		public object RightValue
		{
			get { return m_RightValue; }
			set { m_RightValue = value; }
		}

		public bool IsNotCondition
		{
			get { return m_IsNotCondition; }
			set { m_IsNotCondition = value; }
		}

		/// <summary>
		/// True for the interval operators, which use both values.
		/// </summary>
		public bool IsRange()
		{
			return m_Operator != null && m_Operator.StartsWith("id_INTERVAL");
		}

		/// <summary>
		/// The range as the query language shows it: "&gt; 5", "[1 to 10]", "not = \"a\"", "is null".
		/// </summary>
		public string ConvertToString()
		{
			string text;
			if (IsRange())
			{
				string open = (m_Operator == "id_INTERVAL3" || m_Operator == "id_INTERVAL4") ? "[" : "(";
				string close = (m_Operator == "id_INTERVAL2" || m_Operator == "id_INTERVAL4") ? "]" : ")";
				text = open + ValueToString(m_LeftValue) + " to " + ValueToString(m_RightValue) + close;
			}
			else if (m_Operator == "id_isnull")
				text = OperatorDescription;
			else
				text = OperatorDescription + " " + ValueToString(m_LeftValue);
			return m_IsNotCondition ? "not " + text : text;
		}

		private static string ValueToString(object value)
		{
			if (value is QueryValue)
				return (value as QueryValue).ConvertToString();
			if (value is QueryElement)
				return (value as QueryElement).Name;
			return value == null ? "" : value.ToString();
		}

		/// <summary>
		/// A range with this range's settings where the other range gives none: the other's operator and
		/// values win when it has them.
		/// </summary>
		public QueryRange Merge(QueryRange other)
		{
			QueryRange result = new QueryRange(m_Structure);
			result.Operator = (other != null && !string.IsNullOrEmpty(other.Operator)) ? other.Operator : m_Operator;
			result.LeftValue = (other != null && other.LeftValue != null) ? other.LeftValue : m_LeftValue;
			result.RightValue = (other != null && other.RightValue != null) ? other.RightValue : m_RightValue;
			result.IsNotCondition = other != null ? other.IsNotCondition : m_IsNotCondition;
			return result;
		}

		/// <summary>
		/// Checks the parameter values of the range against the parameters' types (see QueryValue).
		/// </summary>
		public void ValidateWithParameterType(QueryElement parent)
		{
			foreach (object value in new object[] { m_LeftValue, m_RightValue })
			{
				if (value is QueryElement)
					(value as QueryElement).ValidateWithParameterType();
				else if (value is QueryValue && (value as QueryValue).IsParameter())
					(value as QueryValue).ValidateWithParameterType(parent);
			}
		}

		/// <summary>
		/// Writes QueryRange/Properties/{Operator,IsNotCondition} and the values under LeftValue and
		/// RightValue, each as its own element (QueryValue or QueryElement).
		/// </summary>
		internal void Serialize(XmlWriter xtw)
		{
			xtw.WriteStartElement("QueryRange");
			xtw.WriteStartElement("Properties");
			xtw.WriteElementString("Operator", m_Operator);
			xtw.WriteElementString("IsNotCondition", m_IsNotCondition.ToString());
			xtw.WriteEndElement();
			SerializeValue(xtw, "LeftValue", m_LeftValue);
			SerializeValue(xtw, "RightValue", m_RightValue);
			xtw.WriteEndElement();
		}

		private static void SerializeValue(XmlWriter xtw, string name, object value)
		{
			if (value == null)
				return;
			xtw.WriteStartElement(name);
			if (value is QueryValue)
				(value as QueryValue).Serialize(xtw);
			else if (value is QueryElement)
				(value as QueryElement).Serialize(xtw);
			xtw.WriteEndElement();
		}

		internal void Deserialize(XmlNode node)
		{
			XmlNode op = node.SelectSingleNode("Properties/Operator");
			if (op != null)
				m_Operator = op.InnerText;
			XmlNode not = node.SelectSingleNode("Properties/IsNotCondition");
			m_IsNotCondition = not != null && not.InnerText.Trim().ToLower() == "true";
			m_LeftValue = DeserializeValue(node.SelectSingleNode("LeftValue"));
			m_RightValue = DeserializeValue(node.SelectSingleNode("RightValue"));
		}

		private object DeserializeValue(XmlNode node)
		{
			if (node == null || node.FirstChild == null)
				return null;
			XmlNode child = node.FirstChild;
			if (child.Name == "QueryElement")
			{
				QueryElement element = new QueryElement(m_Structure);
				element.Deserialize(child);
				return element;
			}
			QueryValue value = new QueryValue(m_Structure);
			value.Deserialize(child);
			return value;
		}

		/// <summary>
		/// Reads a range as exported: its Operator and IsNotCondition attributes (or child elements) and
		/// its LeftValue/RightValue children, whose QueryElement or value children are imported.
		/// </summary>
		internal void KmwImport(XmlNode node, IReferenceResolver resolver)
		{
			string op = ReadAttributeOrChild(node, "Operator");
			if (op != null)
				m_Operator = op;
			string not = ReadAttributeOrChild(node, "IsNotCondition");
			m_IsNotCondition = not != null && not.Trim().ToLower() == "true";
			m_LeftValue = ImportValue(node.SelectSingleNode("LeftValue"), resolver);
			m_RightValue = ImportValue(node.SelectSingleNode("RightValue"), resolver);
		}

		private static string ReadAttributeOrChild(XmlNode node, string name)
		{
			if (node.Attributes != null && node.Attributes[name] != null)
				return node.Attributes[name].Value;
			XmlNode child = node.SelectSingleNode(name);
			return child != null ? child.InnerText : null;
		}

		private object ImportValue(XmlNode node, IReferenceResolver resolver)
		{
			if (node == null)
				return null;
			XmlNode element = node.SelectSingleNode("QueryElement");
			if (element != null)
			{
				QueryElement queryElement = new QueryElement(m_Structure);
				queryElement.KmwImport(element, resolver);
				return queryElement;
			}
			XmlNode valueNode = node.SelectSingleNode("QueryValue") ?? node;
			if (valueNode.SelectSingleNode("Id") == null)
				return null;
			QueryValue value = new QueryValue(m_Structure);
			value.KmwImport(valueNode);
			return value;
		}
	}
}
