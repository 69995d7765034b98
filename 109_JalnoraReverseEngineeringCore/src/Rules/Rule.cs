/*
 * Base for rules that change how database objects are converted. Each rule is limited by a scope,
 * an optional table filter and an optional object name filter, matched either exactly or as a
 * regular expression. NewRule builds a subclass from an integer code and returns null for unknown
 * codes. IsOKWithConditions decides whether a rule applies to a given database object in a given
 * table. Subclasses supply MatchObjectName, Apply, Undo and the XML round trip, and the
 * constructor adds a Matching property, shown through MatchingConverter, to the inherited UI
 * property list.
 */
using System;
using System.Xml;
using System.Text.RegularExpressions;
using Jalnora.ReverseEngineering.Config;
using Jalnora.ReverseEngineering.Config.Util;
using Jalnora.ReverseEngineering.Config.Properties;
using Jalnora.ReverseEngineering.Core.Resources;
using Jalnora.ReverseEngineering.Core.DB;

namespace Jalnora.ReverseEngineering.Core.Rules
{
	public abstract class Rule : UIBindableObject
	{
		public struct RulesTypes
		{
			public const int RENAME = 1;
			public const int REPLACE = 2;
			public const int CHANGE_TYPE = 3;
			public const int ADD_RELATION = 4;
		}

		public struct Scopes
		{
			public const int ATTRIBUTE = 0;
			public const int INDEX = 1;
			public const int TABLE = 2;
			public const int GLOBAL = 3;
		}

        /// <summary>
        /// REGULAR_EXPRESION is 2. The enum has no 0 member, so the constructor sets EXACT_MATCH
        /// explicitly.
        /// </summary>
        public enum ScopeMatching { EXACT_MATCH = 1, REGULAR_EXPRESION }

        public class ScopeConverter : CustomStringConverter {
			public ScopeConverter()
			{
				valuesArray = new string[]{ "Any", "Attribute", "Index", "Table" };
			}
		}

        public class MatchingConverter : CustomStringConverter
        {
            public MatchingConverter()
            {
                valuesArray = new string[] { "Exact matching", "Regular expression" };
            }
        }

        public class CaseSensitiveConverter : CustomStringConverter
        {
            public CaseSensitiveConverter()
            {
                valuesArray = new string[] { "True", "False" };
            }
        }

        protected String objName;
		protected String tableName;
		protected int ruleScope;
		protected ScopeMatching matching;
        /// <summary>
        /// IsOKWithConditions does not read this flag: exact matching is always case-sensitive and
        /// regex matching always ignores case.
        /// </summary>
        private bool caseSensitive = true;
		public Rule()
		{
			objName = "";
			tableName = "";
			ruleScope = Scopes.GLOBAL;
			matching = ScopeMatching.EXACT_MATCH;
			InitializeProperties();
			CustomProperty rule = new CustomProperty("Matching", CustomProperties.Matching, CustomProperties.MatchingDescription, CustomProperties.CategoryRuleScope, "", false, true, 0);
            rule.Converter = new MatchingConverter();
			properties.Add(rule);
		}
		
		public string ObjName
		{
			get
			{
				return objName;
			}
			set
			{
				objName = value;
			}
		}

		public string TableName
		{
			get
			{
				return tableName;
			}
			set
			{
				tableName = value;
			}
		}
		
		public int RuleScope
		{
			get
			{
				return ruleScope;
			}
			set
			{
				ruleScope = value;
			}
		}
		
		public ScopeMatching Matching
		{
			get
			{
				return matching;
			}
			set
			{
				matching = value;
			}
		}

        public bool CaseSensitive {
		    get{
		        return caseSensitive;		
		    }
		    set{
		        caseSensitive = value;		
		    }
		}
		
		/// <summary>
		/// When this returns true, IsOKWithConditions compares objName to the object's name with
		/// plain Equals, without trimming and regardless of the matching mode.
		/// </summary>
		public abstract bool MatchObjectName();
		public abstract void Apply(object obj, string tblName);
		public abstract void Undo(object obj, string tblName);
		public abstract void ToXml(XmlTextWriter writer);
		public abstract void FromXml(XmlTextReader reader);

		public static Rule NewRule(int ruleType)
		{
			switch(ruleType)
			{
				case RulesTypes.RENAME:
				{
					return new RenameRule();
				}
				case RulesTypes.REPLACE:
				{
					return new ReplaceRule();
				}
				case RulesTypes.CHANGE_TYPE:
				{
					return new ChangeTypeRule();
				}
				case RulesTypes.ADD_RELATION:
				{
					return new AddRelationRule();
				}
			}
			return null;
		}
		
		/// <summary>
		/// The table filter comes first. A blank tableName passes; otherwise the trimmed value is
		/// tested either with case-sensitive Equals or as an unanchored regex that ignores case, so
		/// the pattern cust matches OLDCUSTOMERS. The object's exact runtime type and RuleScope
		/// then choose the name to test, and a blank objName accepts. Any exception, such as an
		/// invalid pattern or a null argument, is swallowed and gives false.
		/// </summary>
		public bool IsOKWithConditions(object obj, string tblName)
		{
			bool isOK = true; 

			try{
			    if (!tableName.Trim().Equals(""))
			    {
			        switch (matching)
			        {
			            case ScopeMatching.EXACT_MATCH:
			            {
			                isOK = tableName.Trim().Equals(tblName);
			                break;
			            }
			            case ScopeMatching.REGULAR_EXPRESION:
			            {
			                Regex myRegex = new Regex(tableName.Trim(), RegexOptions.IgnoreCase);
			                isOK = myRegex.IsMatch(tblName);
			                break;
			            }
			        }                        
			    }
			    if (isOK)
			    {
			        string name = "";

			        // Types are compared exactly with GetType, so only the listed classes take a
			        // branch, not other subclasses of them.
			        if ((obj.GetType().Equals(typeof(DBAttribute)) || obj.GetType().Equals(typeof(DBFKAttribute))) && (RuleScope == Scopes.ATTRIBUTE || RuleScope == Scopes.GLOBAL))
			        {
			            if (MatchObjectName())
			                return objName.Equals(((DBAttribute)obj).Name);
			            else
			                name = ((DBAttribute)obj).Name;
			        }
			        else if (obj.GetType().Equals(typeof(DBIndex)) && (RuleScope == Scopes.INDEX || RuleScope == Scopes.GLOBAL))
			        {
			            if (MatchObjectName())
			                return objName.Equals(((DBIndex)obj).Name);
			            else
			                name = ((DBIndex)obj).Name;
			        }
			        else if ((obj.GetType().Equals(typeof(DBTable)) || obj.GetType().Equals(typeof(DBView))) && (RuleScope == Scopes.TABLE || RuleScope == Scopes.GLOBAL))
			        {
			            if (MatchObjectName())
			                return this.ObjName.Equals(((DBObject)obj).Name);
			            else
			                name = ((DBObject)obj).Name;
			        }

			        // When no type and scope branch applied, name stays empty. In that case a
			        // blank objName still returns true, an exact filter returns false, and a regex
			        // filter matches only if it accepts an empty string.
			        if (!objName.Trim().Equals(""))
			        {
			            switch (matching)
			            {
			                case ScopeMatching.EXACT_MATCH:
			                {
			                    return objName.Trim().Equals(name);
			                }
			                case ScopeMatching.REGULAR_EXPRESION:
			                {
			                    Regex myRegex = new Regex(objName.Trim(), RegexOptions.IgnoreCase);
			                    return myRegex.IsMatch(name);
			                }
			            }
			        }
			        else
			        {
			            return true;
			        }

			    }
			}
			catch{}

			// Reached when the table filter fails, when an exception was caught, or when matching
			// holds a value that neither case handles.
			return false;
		}
	}
} 
