/*
 * A rule that replaces text inside the names of matching attributes, foreign-key attributes,
 * indexes, tables and views, after the base IsOKWithConditions check passes. The CaseSensitive
 * flag selects the mechanism. When it is false, toReplace is used as a case-insensitive regular
 * expression. When it is true, toReplace is used as a literal substring. Like RenameRule, it
 * round-trips through a ReplaceRule XML element and a property collection. It stores one extra
 * field, CaseSensitive, written as a bool string. Scope and matching use display strings in the
 * properties and integers in XML.
 */
using System;
using System.Xml;
using System.Text.RegularExpressions;
using System.ComponentModel;
using Jalnora.ReverseEngineering.Config.Properties;
using Jalnora.ReverseEngineering.Core.Resources;
using Jalnora.ReverseEngineering.Core.DB;


namespace Jalnora.ReverseEngineering.Core.Rules
{
	/// <summary>
	/// Summary description for ReplaceRule.
	/// </summary>
	public class ReplaceRule : Rule
	{
		//Atributes
		private string toReplace;
		private string replaceWith;
		//Constructor
		public ReplaceRule()
		{
			toReplace = "";
			replaceWith = "";
		}
		/// <summary>
		/// Gets or sets the string to replace
		/// </summary>
		public string ToReplace
		{
			get{return toReplace;}
			set{toReplace = value;}
		}
		/// <summary>
		/// Gets or sets the replacement string
		/// </summary>
		public string ReplaceWith
		{
			get{return replaceWith;}
			set{replaceWith = value;}
		}

		/// <summary>
		/// This method need to implement always.
		/// </summary>
		public override bool MatchObjectName()
		{
			// Always reports no match, in contrast to RenameRule.
			return false;
		}

		/// <summary>
		/// Appliy the rule to the specified object
		/// </summary>
		/// <param name="obj">The object to aplly the changes</param>
		/// <param name="tblName">The table name where the rule apply</param>
		public override void Apply(Object obj, string tblName)
		{
			DBAttribute att1;
			DBIndex ndx1;
			DBObject tbl1;
			Regex regex1;

			//Check if the table's name is like I want and the object's name 
			//(attribute, index or table) is whant I want
			if(IsOKWithConditions(obj, tblName))
			{	
				// The same two-way choice is repeated for each object kind. Example: toReplace
				// "id", replaceWith "Key", name "UserID". Case-insensitive mode gives "UserKey",
				// while case-sensitive mode leaves "UserID" unchanged. In regex mode,
				// metacharacters in toReplace count as pattern syntax, so "a.c" also matches
				// "abc", and "$" sequences in replaceWith are substitutions.
				if(obj.GetType().Equals(typeof(DBAttribute)) || obj.GetType().Equals(typeof(DBFKAttribute)))
				{
					if(!CaseSensitive)
					{
						att1  = (DBAttribute)obj; 
						regex1 = new Regex(toReplace,RegexOptions.IgnoreCase);
						att1.Name =	regex1.Replace(att1.Name,replaceWith);
					}
					else
					{
						att1 = (DBAttribute)obj;
						// String.Replace throws ArgumentException when toReplace is empty. In the
						// regex branches, an empty pattern instead matches at every position,
						// inserting replaceWith between characters.
						att1.Name = att1.Name.Replace(toReplace,replaceWith);
					}
				}

				else if(obj.GetType().Equals(typeof(DBIndex)))
				{
					if(!CaseSensitive)
					{
						ndx1 = (DBIndex)obj; 
						regex1 = new Regex(toReplace,RegexOptions.IgnoreCase);
						ndx1.Name =	regex1.Replace(ndx1.Name,replaceWith);
					}
					else
					{
						ndx1 = (DBIndex)obj;
						ndx1.Name = ndx1.Name.Replace(toReplace,replaceWith);
					}
				}
				else if(obj.GetType().Equals(typeof(DBTable)) || obj.GetType().Equals(typeof(DBView)))
				{
					if(!CaseSensitive)
					{
						tbl1 = (DBObject)obj; 
						regex1 = new Regex(toReplace,RegexOptions.IgnoreCase);
						tbl1.Name =	regex1.Replace(tbl1.Name,replaceWith);
					}
					else
					{
						DBObject tbl = (DBObject)obj;
						tbl.Name = tbl.Name.Replace(toReplace,replaceWith);
					}
				}
			}
		}
		/// <summary>
		/// This method is defined in match's delegate
		/// </summary>
		public string DoReplace(Match m)
		{
			return m.ToString().Replace(toReplace,replaceWith);	
		}
		/// <summary>
		/// Undo the rule change
		/// </summary>
		/// <param name="obj">The object where to undo the rule change</param>
		/// <param name="tblName">The table name where the rule apply</param>
		public override void Undo(Object obj, string tblName)
		{
		}


		/// <summary>
		/// The scope suffix is picked by raw numbers 0, 1 and 2, and any other value adds none.
		/// Example: toReplace "tbl_", replaceWith "", scope 2 gives: Replace ocurrences of "tbl_"
		/// with "" in tables. The table clause then follows the same rules as in RenameRule.
		/// </summary>
		public override string ToString()
		{
			string newRule = "Replace ocurrences of \""+toReplace+"\" with \""+replaceWith+"\"";
			if(ruleScope == 0)
				newRule = newRule+" in attributes";
			else if(ruleScope == 1)
				newRule = newRule+" in indexes";
			else if(ruleScope == 2)
				newRule = newRule+" in tables";
			
			if(!tableName.Trim().Equals("") && matching == ScopeMatching.EXACT_MATCH && ruleScope != (int)ScopeTypes.TABLE)
				newRule = newRule+" in table \""+tableName+"\"";
			if(!tableName.Trim().Equals("") && matching == ScopeMatching.REGULAR_EXPRESION && ruleScope != (int)ScopeTypes.TABLE)
				newRule = newRule+" in table with regular expresion: \""+tableName+"\"";
			return newRule;
		}
		/// <summary>
		/// Genarates a xml rule representation
		/// </summary>
		/// <param name="writer">The XmlTextWriter where the rule is </param>
		public override void ToXml(XmlTextWriter writer)
		{
			writer.WriteStartElement("ReplaceRule");
			writer.WriteElementString("ObjectName",objName);
			writer.WriteElementString("TableName",tableName);
			// Same encoding as RenameRule: "1" for exact matching and "2" otherwise.
			writer.WriteElementString("Matching",matching == ScopeMatching.EXACT_MATCH?"1":"2");
			writer.WriteElementString("Scope",ruleScope.ToString());
			//Properties specific to this rule
			writer.WriteElementString("ToReplace",toReplace);
			writer.WriteElementString("ReplaceWith",replaceWith);
			// bool.ToString writes "True" or "False", which bool.Parse in FromXml accepts back.
			writer.WriteElementString("CaseSensitive",CaseSensitive.ToString());
			writer.WriteEndElement();   
		}
		/// <summary>
		/// This method convert the xml rule representation to a oject rule representation
		/// </summary>
		/// <param name="reader">The xmlTextReader where the xml rule is</param>
		public override void FromXml(XmlTextReader reader)
		{
			// Reads child tags until the closing ReplaceRule tag and ignores unknown ones.
			// int.Parse and bool.Parse throw on malformed Matching, Scope or CaseSensitive text.
			while(reader.Read())
			{
				XmlNodeType nType = reader.NodeType;
				if(nType == XmlNodeType.Element)
				{
					string tagName = reader.Name;
					if(tagName.Equals("ObjectName"))
					{
						objName = reader.ReadString();
					}
					if(tagName.Equals("TableName"))
					{
						tableName = reader.ReadString();
					}
					if(tagName.Equals("Matching"))
					{
						matching = int.Parse(reader.ReadString()) == 1? ScopeMatching.EXACT_MATCH : ScopeMatching.REGULAR_EXPRESION;
					}
					if(tagName.Equals("Scope"))
					{
						ruleScope = int.Parse(reader.ReadString()) ;
					}
					//Propeties specific of this rule
					if(tagName.Equals("ToReplace"))
					{
						toReplace = reader.ReadString();
					}
					if(tagName.Equals("ReplaceWith"))
					{
						replaceWith = reader.ReadString();
					}
					if(tagName.Equals("CaseSensitive"))
					{
						CaseSensitive = bool.Parse(reader.ReadString());
					}
				}
				else if(nType == XmlNodeType.EndElement)
				{
					string tagName = reader.Name;
					if(tagName.Equals("ReplaceRule"))
						break;
				}
			}
		}
	 
		/// <summary>
		/// Rebuilds the collection with six entries. CaseSensitive starts as true and uses
		/// CaseSensitiveConverter. ObjName and TableName are filed under the scope category.
		/// </summary>
		public override void InitializeProperties()
		{
			CustomProperty customProp = null;

			properties = new CustomPropertyCollection();

			customProp = new CustomProperty("ToReplace",CustomProperties.ToReplace,
				CustomProperties.ToReplaceDescription,CustomProperties.CategoryRuleInformation,
				"");
			properties.Add(customProp);
			customProp = new CustomProperty("ReplaceWith",CustomProperties.ReplaceWith,
				CustomProperties.ReplaceWithDescription,CustomProperties.CategoryRuleInformation,"");
			properties.Add(customProp);
			customProp = new CustomProperty("CaseSensitive",CustomProperties.CaseSensitive,
				CustomProperties.CaseSensitiveDescription,CustomProperties.CategoryRuleInformation,
				true);
			// The converter is attached to this one property only. The other entries, except
			// RuleScope, have none.
			customProp.Converter =  new CaseSensitiveConverter();
			properties.Add(customProp);
			customProp = new CustomProperty("RuleScope",CustomProperties.RuleScopeObjectType,
				CustomProperties.RuleScopeObjectTypeDescription,CustomProperties.CategoryRuleScope,
				"");
			customProp.Converter = new ScopeConverter();
			properties.Add(customProp);
			customProp = new CustomProperty("ObjName",CustomProperties.ObjNameReplace,
				CustomProperties.ObjNameReplaceDescription,CustomProperties.CategoryRuleScope,
				"");
			properties.Add(customProp);
			customProp = new CustomProperty("TableName",CustomProperties.TableNameReplace,
				CustomProperties.TableNameReplaceDescription,CustomProperties.CategoryRuleScope,
				"");
			properties.Add(customProp);
		}
		public override void ObjectToProperties()
		{
			properties.GetProperty("ToReplace").Value = toReplace;
			properties.GetProperty("ReplaceWith").Value = replaceWith;
			properties.GetProperty("CaseSensitive").Value = CaseSensitive;
			properties.GetProperty("ObjName").Value = objName;
			properties.GetProperty("TableName").Value = tableName;
			
			if(matching == ScopeMatching.EXACT_MATCH)
				properties.GetProperty("Matching").Value = "Exact matching";
			else if(matching == ScopeMatching.REGULAR_EXPRESION)
				properties.GetProperty("Matching").Value = "Regular expression";
			if(ruleScope == (int)ScopeTypes.ANY)
				properties.GetProperty("RuleScope").Value = "Any";
			else if(ruleScope == (int)ScopeTypes.ATTRIBUTE)
				properties.GetProperty("RuleScope").Value = "Attribute";
			else if(ruleScope == (int)ScopeTypes.INDEX)
				properties.GetProperty("RuleScope").Value = "Index";
			else if(ruleScope == (int)ScopeTypes.TABLE)
				properties.GetProperty("RuleScope").Value = "Table";

		}
		public override void PropertiesToObject()
		{
			toReplace = (string)properties.GetProperty("ToReplace").Value;
			// Assigns through the ReplaceWith property, which writes the same replaceWith field.
			ReplaceWith = (string)properties.GetProperty("ReplaceWith").Value;
			// Goes through ToString and bool.Parse, so both a bool value and the text "True" or
			// "False" are accepted. Other text throws FormatException.
			CaseSensitive = bool.Parse(properties.GetProperty("CaseSensitive").Value.ToString());
			objName = (string)properties.GetProperty("ObjName").Value;
			tableName = (string)properties.GetProperty("TableName").Value;
			// An unrecognised matching or scope string leaves the previous field value in place.
			string m = (string)properties.GetProperty("Matching").Value;
			if(m.Equals("Exact matching"))
				matching = ScopeMatching.EXACT_MATCH;
			else if(m.Equals("Regular expression"))
				matching = ScopeMatching.REGULAR_EXPRESION;
			string s = (string)properties.GetProperty("RuleScope").Value;
			if(s.Equals("Any"))
				ruleScope = (int)ScopeTypes.ANY;
			else if(s.Equals("Attribute"))
				ruleScope = (int)ScopeTypes.ATTRIBUTE;
			else if(s.Equals("Index"))
				ruleScope = (int)ScopeTypes.INDEX; 
			else if(s.Equals("Table"))
				ruleScope = (int)ScopeTypes.TABLE;
		}	 	
		/// <summary>
		/// Unlike RenameRule, only TableName is toggled. It is visible for every scope except
		/// "Table".
		/// </summary>
		public override void RefreshProperties()
		{
			properties.GetProperty("TableName").Visible    = true;
			string scope                                   =  (string)properties.GetProperty("RuleScope").Value;
			if(scope.Equals("Table"))
				properties.GetProperty("TableName").Visible   = false;
		}
	}
}
