/*
 * A rule that replaces the whole name of a matching attribute, foreign-key attribute, index, table
 * or view with newName, once the base IsOKWithConditions check passes. It persists itself as a
 * RenameRule XML element with ToXml and FromXml. It is edited through a property collection:
 * InitializeProperties builds the collection, ObjectToProperties copies fields into it,
 * PropertiesToObject copies them back, and RefreshProperties toggles visibility. Scope and
 * matching travel as display strings ("Any", "Exact matching") in the properties and as integers
 * in XML, so the string and number mappings in these methods must stay in step.
 */
using System;
using System.Xml;
using Jalnora.ReverseEngineering.Config.Properties;
using Jalnora.ReverseEngineering.Core.Resources;
using Jalnora.ReverseEngineering.Core.DB;



namespace Jalnora.ReverseEngineering.Core.Rules
{
	/// <summary>
	/// Summary description for RenameRule.
	/// </summary>
	public class RenameRule : Rule
	{
		//Atributes
		private string newName;
		//Constructor
		public RenameRule()
		{
			newName = "";
		}
		/// <summary>
		/// Gets of sets the new rule name
		/// </summary>
		public string NewName
		{
			get{return newName;}
			set{newName = value;}
		}
		/// <summary>
		/// This method need to implement always.
		/// </summary>
		public override bool MatchObjectName()
		{
			// Always reports a match, unlike ReplaceRule, which returns false here.
			return true;
		}
		/// <summary>
		/// Appliy the rule to the specified object
		/// </summary>
		/// <param name="obj">The object to aplly the changes</param>
		/// <param name="tblName">The table name where the rule apply</param>
		public override void Apply(Object obj, string tblName)
		{	
			//Check if the table's name is like I want and the object's name 
			//(attribute, index or table) is whant I want
			if(IsOKWithConditions(obj, tblName))
			{
				// Types are compared exactly with GetType, so an object whose runtime type is not
				// one of the five listed is left unchanged even if the conditions pass.
				if(obj.GetType().Equals(typeof(DBAttribute)) || obj.GetType().Equals(typeof(DBFKAttribute)))
					(obj as DBAttribute).Name = newName;
				else if(obj.GetType().Equals(typeof(DBIndex)))
					(obj as DBIndex).Name = newName;
				else if(obj.GetType().Equals(typeof(DBTable)) || obj.GetType().Equals(typeof(DBView)))
					(obj as DBObject).Name = newName;
			}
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
		/// Builds a readable sentence from scope, names and matching. Example: scope ATTRIBUTE,
		/// objName "ID", newName "CODE", tableName "ORDERS", exact matching gives: Rename the
		/// attribute "ID" to "CODE" in table "ORDERS". A scope outside the four listed leaves only
		/// "Rename ".
		/// </summary>
		public override string ToString()
		{
			string newRule = "Rename ";
			if(ruleScope == (int)ScopeTypes.ANY)
				newRule = newRule+"ocurrences of \""+objName+"\" to \""+newName+"\"";
			else if(ruleScope == (int)ScopeTypes.ATTRIBUTE)
				newRule = newRule+"the attribute \""+objName+"\" to \""+newName+"\"";
			else if(ruleScope == (int)ScopeTypes.INDEX)
				newRule = newRule+"the index \""+objName+"\" to \""+newName+"\""	;
			else if(ruleScope == (int)ScopeTypes.TABLE)
				newRule = newRule+"the table \""+objName+"\" to \""+newName+"\""	;
			
			// The table clause is added only when tableName is not blank and the scope is not
			// TABLE. Regular-expression matching changes the wording.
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
			writer.WriteStartElement("RenameRule");
			writer.WriteElementString("ObjectName",objName);
			writer.WriteElementString("TableName",tableName);
			// Exact matching is written as "1" and anything else as "2". FromXml reads any value
			// other than 1 back as regular-expression matching.
			writer.WriteElementString("Matching",matching == ScopeMatching.EXACT_MATCH?"1":"2");
			// The scope is written as its raw integer. FromXml parses it with int.Parse, so a
			// non-numeric value throws.
			writer.WriteElementString("Scope",ruleScope.ToString());
			//Properties specific to this rule
			writer.WriteElementString("NewName",newName);  
			writer.WriteEndElement();   
		}
		/// <summary>
		/// This method convert the xml rule representation to a oject rule representation
		/// </summary>
		/// <param name="reader">The xmlTextReader where the xml rule is</param>
		public override void FromXml(XmlTextReader reader)
		{
			// Reads forward from the current position and fills fields from known child tags. Tags
			// it does not recognise are skipped. It stops at the closing RenameRule tag, so the
			// caller's reader is left just past this rule.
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
					if(tagName.Equals("NewName"))
					{
						newName = reader.ReadString();
					}
				}
				else if(nType == XmlNodeType.EndElement)
				{
					string tagName = reader.Name;
					if(tagName.Equals("RenameRule"))
						break;
				}
			}
		}
		/// <summary>
		/// Builds a fresh collection with four entries: ObjName, NewName, RuleScope and TableName,
		/// each starting with an empty string value. Any earlier property values are discarded.
		/// </summary>
		public override void InitializeProperties()
		{
			CustomProperty customProp = null;

			properties = new CustomPropertyCollection();

			customProp = new CustomProperty("ObjName",CustomProperties.ObjNameRename,
				CustomProperties.ObjNameRenameDescription,CustomProperties.CategoryRuleInformation,
				"");
			properties.Add(customProp);
			customProp = new CustomProperty("NewName",CustomProperties.NewName,
				CustomProperties.NewNameDescription,CustomProperties.CategoryRuleInformation,
				"");
			properties.Add(customProp);
			customProp = new CustomProperty("RuleScope",CustomProperties.RuleScopeObjectType,
				CustomProperties.RuleScopeObjectTypeDescription,CustomProperties.CategoryRuleScope,
				"");
			// RuleScope gets a ScopeConverter as its converter. Its value is one of the display
			// strings that PropertiesToObject and RefreshProperties compare against.
			customProp.Converter = new ScopeConverter();
			properties.Add(customProp);
			customProp = new CustomProperty("TableName",CustomProperties.TableNameRename,
				CustomProperties.TableNameRenameDescription,
				CustomProperties.CategoryRuleScope,"");
			properties.Add(customProp);
		}
		/// <summary>
		/// Translates the integer scope and enum matching into the exact display strings that
		/// PropertiesToObject later parses back. A scope outside the four known values leaves the
		/// RuleScope property as it was.
		/// </summary>
		public override void ObjectToProperties()
		{
			properties.GetProperty("ObjName").Value = objName;
			properties.GetProperty("NewName").Value = newName;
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
		/// <summary>
		/// Reverses ObjectToProperties. An unrecognised matching or scope string leaves the current
		/// field value untouched instead of resetting it.
		/// </summary>
		public override void PropertiesToObject()
		{
			objName = (string)properties.GetProperty("ObjName").Value;
			newName = (string)properties.GetProperty("NewName").Value;
			tableName = (string)properties.GetProperty("TableName").Value;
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
		/// Both fields are first made visible and then hidden only for the "Table" scope, where a
		/// table filter does not apply.
		/// </summary>
		public override void RefreshProperties()
		{
			properties.GetProperty("TableName").Visible    = true;
			properties.GetProperty("Matching").Visible     = true;
			string scope                                   =  (string)properties.GetProperty("RuleScope").Value;
			if(scope.Equals("Table"))
			{
				properties.GetProperty("TableName").Visible   = false;
				properties.GetProperty("Matching").Visible    = false;
			}
		}
	}
}
