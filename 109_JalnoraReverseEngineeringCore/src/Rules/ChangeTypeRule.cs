/*
 * A rule for attributes that rewrites an attribute's type name, length and decimals when its
 * current type matches the rule's old values. The six values move between three places. ToXml and
 * FromXml store them in an XML element. ObjectToProperties and PropertiesToObject copy them to and
 * from the property collection that InitializeProperties builds. In the fields, -1 means "not
 * set", and it is shown as blank text in the property collection. ToString uses OldValuesStr and
 * NewValuesStr to build a readable summary. Two nested converters supply the suggested type names
 * for the old and new type properties.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Core.Util.Types;
using Jalnora.ReverseEngineering.Core.Resources;
using Jalnora.ReverseEngineering.Config.Properties;

using System.ComponentModel;

namespace Jalnora.ReverseEngineering.Core.Rules
{
	public class ChangeTypeRule : Rule
	{
		/// <summary>
		/// "Any" matches every type name; any other value must equal the attribute's type name
		/// exactly, case included.
		/// </summary>
		private string oldType;
		/// <summary>
		/// For oldLength and oldDecimals, -1 matches every length or decimals value.
		/// </summary>
		private int oldLength;
		private int oldDecimals;
		/// <summary>
		/// "Same" keeps the attribute's type name; -1 in newLength or newDecimals keeps that value.
		/// </summary>
		private string newType;
		private int newLength;
		private int newDecimals;

		public ChangeTypeRule()
		{
			oldType = "Any";
			oldLength = -1;
			oldDecimals = -1;
			newType = "Same";
			newLength = -1;
			newDecimals = -1;
			ruleScope = Scopes.ATTRIBUTE;
		}

		public string OldType
		{
			get { return oldType; }
			set { oldType = value; }
		}
		
		public int OldLength
		{
			get { return oldLength; }
			set { oldLength = value; }
		}

		public int OldDecimals
		{
			get { return oldDecimals; }
			set { oldDecimals = value; }
		}

		public string NewType
		{
			get { return newType; }
			set { newType = value; }
		}
		
		public int NewLength
		{
			get { return newLength; }
			set { newLength = value; }
		}

		public int NewDecimals
		{
			get { return newDecimals; }
			set { newDecimals = value; }
		}

		public override bool MatchObjectName()
		{
			return false;
		}

		/// <summary>
		/// obj is cast to DBAttribute throughout. The name, length and decimals tests must all pass
		/// before anything changes. For example, oldType "Any", oldLength 10 and oldDecimals -1
		/// matches every attribute of length 10.
		/// </summary>
		public override void Apply(object obj, string tblName)
		{
			if(IsOKWithConditions(obj, tblName))
			{
				if(oldType.Equals(((DBAttribute)obj).Type.Name) || oldType.Equals("Any"))
				{
					if(oldLength == ((DBAttribute)obj).Type.Length || oldLength == -1)
					{
						if(oldDecimals == ((DBAttribute)obj).Type.Decimals || oldDecimals == -1)
						{
							((DBAttribute)obj).OriginalType = new DBDataType(((DBAttribute)obj).Type);
							// OriginalType is set before any field is overwritten. Only the new
							// values that are not wildcards are written. For example, newType
							// "Same", newLength 12 and newDecimals -1 turns a length-10 type into
							// length 12 and keeps its name and decimals.
							if(!newType.Equals("Same"))
							{
								((DBAttribute)obj).Type.Name = newType;
							}
							if(newLength != -1)
							{
								((DBAttribute)obj).Type.Length = newLength;
							}
							if(newDecimals != -1)
							{
								((DBAttribute)obj).Type.Decimals = newDecimals;
							}
							((DBAttribute)obj).TypeChangedByRule = true;
						}
					}
				}
			}
		}

		public override void Undo(object obj, string tblName)
		{
		}
		
		public override string ToString()
		{
			string ret = "Change type " + oldType + OldValuesStr() + " to " + newType + NewValuesStr();
			// The table and attribute clauses are added only when those names are non-blank. A
			// result can read: Change type Any(10) to Same(12) in table "T".
			if(!tableName.Trim().Equals(""))
				ret += " in table \"" + tableName + "\"";
			if(!objName.Trim().Equals(""))
				ret += " for the attribute \"" + objName + "\"";
			return ret;
		}

		/// <summary>
		/// The text is "(L.D)" when both values are set, "(L)" when only the length is set, "(*.D)"
		/// when only the decimals are set, and empty when neither is. For example, length 10 with
		/// decimals 2 gives "(10.2)", and decimals 2 alone gives "(*.2)".
		/// </summary>
		private string OldValuesStr()
		{
			string ret = "";
			if(oldLength != -1)
			{
				ret = "(" + oldLength;
				if(oldDecimals != -1)
				{
					ret += "." + oldDecimals + ")";
				}
				else
				{
					ret += ")";
				}
			}
			else if(oldDecimals != -1)
			{
				ret = "(*." + oldDecimals + ")";
			}
			return ret;
		}

		/// <summary>
		/// Uses the same format as OldValuesStr, applied to the new values.
		/// </summary>
		private string NewValuesStr()
		{
			string ret = "";
			if(newLength != -1)
			{
				ret = "(" + newLength;
				if(newDecimals != -1)
				{
					ret += "." + newDecimals + ")";
				}
				else
				{
					ret += ")";
				}
			}
			else if(newDecimals != -1)
			{
				ret = "(*." + newDecimals + ")";
			}
			return ret;
		}

		/// <summary>
		/// The -1 wildcards are written as the literal text "-1". FromXml parses that text back
		/// into the same values.
		/// </summary>
		public override void ToXml(XmlTextWriter writer)
		{
			writer.WriteStartElement("ChangeTypeRule");
				writer.WriteElementString("ObjectName", objName);
				writer.WriteElementString("TableName", tableName);
				// Any matching other than EXACT_MATCH is stored as "2".
				writer.WriteElementString("Matching", matching == ScopeMatching.EXACT_MATCH ? "1" : "2");
				writer.WriteElementString("OldType", oldType);
				writer.WriteElementString("OldLength", oldLength.ToString());
				writer.WriteElementString("OldDecimals", oldDecimals.ToString());
				writer.WriteElementString("NewType", newType);
				writer.WriteElementString("NewLength", newLength.ToString());
				writer.WriteElementString("NewDecimals", newDecimals.ToString());
			writer.WriteEndElement();
		}

		/// <summary>
		/// Child elements may come in any order, and unknown elements are ignored. Matching "1"
		/// gives exact matching, and any other number gives regular expression. The numeric fields
		/// go through int.Parse, so non-numeric text throws.
		/// </summary>
		public override void FromXml(XmlTextReader reader)
		{	
			while(reader.Read())
			{
				XmlNodeType nType = reader.NodeType;
				if(nType.Equals(XmlNodeType.Element))
				{
					string name = reader.Name;
					if(name.Equals("ObjectName"))
						objName = reader.ReadString();
					if(name.Equals("TableName"))
						tableName = reader.ReadString();
					if(name.Equals("Matching"))
						matching = (int.Parse(reader.ReadString()) == 1) ? ScopeMatching.EXACT_MATCH : ScopeMatching.REGULAR_EXPRESION;
					if(name.Equals("OldType"))
						oldType = reader.ReadString();
					if(name.Equals("OldLength"))
						oldLength = int.Parse(reader.ReadString());
					if(name.Equals("OldDecimals"))
						oldDecimals = int.Parse(reader.ReadString());
					if(name.Equals("NewType"))
						newType = reader.ReadString();
					if(name.Equals("NewLength"))
						newLength = int.Parse(reader.ReadString());
					if(name.Equals("NewDecimals"))
						newDecimals = int.Parse(reader.ReadString());
				}
				// Returning at this closing tag leaves the reader just past this rule's element.
				if(nType.Equals(XmlNodeType.EndElement))
				{
					string name = reader.Name;
					if(name.Equals("ChangeTypeRule"))
						return;
				}
			}
		}

		/// <summary>
		/// The names given here are the keys that ObjectToProperties and PropertiesToObject pass to
		/// GetProperty. A renamed property must be renamed in all three methods.
		/// </summary>
		public override void InitializeProperties()
		{
			CustomProperty prop = null;
			properties = new CustomPropertyCollection();
			prop = new CustomProperty("OldType", CustomProperties.OldType, CustomProperties.OldTypeDescription, CustomProperties.CategoryRuleInformation, "");
			prop.Converter = new DBDataTypesConverter();
			properties.Add(prop);
			prop = new CustomProperty("OldLength", CustomProperties.OldLength, CustomProperties.OldLengthDescription, CustomProperties.CategoryRuleInformation, "");
			properties.Add(prop);
			prop = new CustomProperty("OldDecimals", CustomProperties.OldDecimals, CustomProperties.OldDecimalsDescription, CustomProperties.CategoryRuleInformation, "");
			properties.Add(prop);
			prop = new CustomProperty("NewType", CustomProperties.NewType, CustomProperties.NewTypeDescription, CustomProperties.CategoryRuleInformation, "");
			prop.Converter = new GXDataTypesConverter();
			properties.Add(prop);
			prop = new CustomProperty("NewLength", CustomProperties.NewLength, CustomProperties.NewLengthDescription, CustomProperties.CategoryRuleInformation, "");
			properties.Add(prop);
			prop = new CustomProperty("NewDecimals", CustomProperties.NewDecimals, CustomProperties.NewDecimalsDescription, CustomProperties.CategoryRuleInformation, "");
			properties.Add(prop);
			prop = new CustomProperty("TableName", CustomProperties.TableName, CustomProperties.TableNameDescription, CustomProperties.CategoryRuleScope, "");
			properties.Add(prop);
			prop = new CustomProperty("AttributeName", CustomProperties.AttributeName, CustomProperties.AttributeNameDescription, CustomProperties.CategoryRuleScope, "");
			properties.Add(prop);
		}
			
		public override void ObjectToProperties()
		{
			// Each -1 is shown as an empty string, so an unset value appears blank rather than as
			// -1.
			properties.GetProperty("OldType").Value = oldType;
			if(oldLength != -1)
				properties.GetProperty("OldLength").Value = oldLength;
			else
				properties.GetProperty("OldLength").Value = "";
			if(oldDecimals != -1)
				properties.GetProperty("OldDecimals").Value = oldDecimals;
			else
				properties.GetProperty("OldDecimals").Value = "";
			properties.GetProperty("NewType").Value = newType;
			if(newLength != -1)
				properties.GetProperty("NewLength").Value = newLength;
			else
				properties.GetProperty("NewLength").Value = "";
			if(newDecimals != -1)
				properties.GetProperty("NewDecimals").Value = newDecimals;
			else
				properties.GetProperty("NewDecimals").Value = "";
			properties.GetProperty("TableName").Value = tableName;
			properties.GetProperty("AttributeName").Value = objName;
			if(matching == ScopeMatching.EXACT_MATCH)
				properties.GetProperty("Matching").Value = "Exact matching";
			else if(matching == ScopeMatching.REGULAR_EXPRESION)
				properties.GetProperty("Matching").Value = "Regular expression";
		}

		/// <summary>
		/// Blank or unparsable text becomes -1, so entering "abc" for NewLength leaves the length
		/// unchanged when the rule is applied. Negative numbers are stored as parsed. If the
		/// matching text is neither label, matching keeps its previous value.
		/// </summary>
		public override void PropertiesToObject()
		{
			oldType = properties.GetProperty("OldType").Value.ToString();
			string oldLengthStr = properties.GetProperty("OldLength").Value.ToString();
			if(oldLengthStr.Trim().Equals(""))
				oldLength = -1;
			else
			{
				try
				{
					oldLength = int.Parse(oldLengthStr);
				}
				catch
				{
					oldLength = -1;
				}
			}
			string oldDecimalsStr = properties.GetProperty("OldDecimals").Value.ToString();
			if(oldDecimalsStr.Trim().Equals(""))
				oldDecimals = -1;
			else
			{
				try
				{
					oldDecimals = int.Parse(oldDecimalsStr);
				}
				catch
				{
					oldDecimals = -1;
				}
			}
			newType = properties.GetProperty("NewType").Value.ToString();
			string newLengthStr = properties.GetProperty("NewLength").Value.ToString();
			if(newLengthStr.Trim().Equals(""))
				newLength = -1;
			else
			{
				try
				{
					newLength = int.Parse(newLengthStr);
				}
				catch
				{
					newLength = -1;
				}
			}
			string newDecimalsStr = properties.GetProperty("NewDecimals").Value.ToString();
			if(newDecimalsStr.Trim().Equals(""))
				newDecimals = -1;
			else
			{
				try
				{
					newDecimals = int.Parse(newDecimalsStr);
				}
				catch
				{
					newDecimals = -1;
				}
			}
			tableName = properties.GetProperty("TableName").Value.ToString();
			objName = properties.GetProperty("AttributeName").Value.ToString();
			string temp = properties.GetProperty("Matching").Value.ToString();
			if(temp.Equals("Exact matching"))
				matching = Rule.ScopeMatching.EXACT_MATCH;
			else if(temp.Equals("Regular expression"))
				matching = Rule.ScopeMatching.REGULAR_EXPRESION;
		}

		public override void RefreshProperties()
		{
		}

		/// <summary>
		/// Suggests the keys of TypesMap. Because GetStandardValuesExclusive returns false, other
		/// text can still be typed.
		/// </summary>
		public class DBDataTypesConverter : CustomStringConverter
		{
			public DBDataTypesConverter()
			{   
				// The array is sized to the key count and then filled in the order the keys are
				// enumerated.
				int size = DataTypeConverter.Converter.TypesMap.Keys.Count;
				valuesArray = new string[size];
				int i = 0;
				foreach(string type in DataTypeConverter.Converter.TypesMap.Keys)
				{
					valuesArray[i++] = type;
				}
			}
			
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
			{
				return false;
			} 
		}

		/// <summary>
		/// Suggests the entries of GXTypes as the new type names. Other text is also allowed here.
		/// </summary>
		public class GXDataTypesConverter : CustomStringConverter
		{
			public GXDataTypesConverter()
			{
				valuesArray = (string[])DataTypeConverter.Converter.GXTypes.ToArray(typeof(string));
			}
			
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
			{
				return false;
			} 
		}
	}
}
