using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Parser;
using Jalnora.Aldanix.Parser.Data;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.CustomTypes;
using Jalnora.Aldanix.Utils;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.Helpers;
using Attribute = CaldaTro.Common.Objects.Attribute;
using KBModelHelper = Jalnora.Aldanix.Common.Helpers.KBModelHelper;

namespace Jalnora.Aldanix.Interop.Deploy
{
	internal class ExportApplicationsInfoCommand : ExportCommand
	{
		/// <summary>
		/// A value key for a form or form field. Two keys are equal when both guid and version
		/// match. For example, guid G with version 2 hashes to G.GetHashCode()*31+2, and version 3
		/// hashes to the next number.
		/// </summary>
		class DynamicFormTypeKey
		{
			public DynamicFormTypeKey(Guid guid, int version)
			{
				Guid = guid;
				Version = version;
			}

			public Guid Guid { get; set; }

			public int Version { get; set; }

			public override bool Equals(object obj)
			{
				var tkey = obj as DynamicFormTypeKey;
				if (tkey == null)
				{
					return false;
				}
				return tkey.Guid == Guid && tkey.Version == Version; 
			}

			public override int GetHashCode()
			{
				return (Guid.GetHashCode() * 31) + Version;
			}
		}

		private class RuleTags
		{
			/// <summary>
			/// The XML tag for the rule
			/// </summary>
			public const string RULE = "Rule";

			/// <summary>
			/// The XML tag for the rule type
			/// </summary>
			public const string TYPE = "Type";

			/// <summary>
			/// The XML tag for the used domain group
			/// </summary>
			public const string DOMAINS = "Domains";

			/// <summary>
			/// The XML tag for the used domain
			/// </summary>
			public const string DOMAIN = "Domain";

			/// <summary>
			/// The XML tag for the used domain values group
			/// </summary>
			public const string ENUM_VALUES = "EnumValues";

			/// <summary>
			/// The XML tag for the used domain value
			/// </summary>
			public const string ENUM_VALUE = "EnumValue";

			/// <summary>
			/// The XML tag for the used attributes group
			/// </summary>
			public const string ATTRIBUTES = "Attributes";

			/// <summary>
			/// The XML tag for the used attribute
			/// </summary>
			public const string ATTRIBUTE = "Attribute";

			/// <summary>
			/// The XML tag for the name
			/// </summary>
			public const string NAME = "Name";

			/// <summary>
			/// The XML tag for the value
			/// </summary>
			public const string VALUE = "Value";

			/// <summary>
			/// The XML tag for the SQL sentence
			/// </summary>
			public const string SQL = "Sql";

			/// <summary>
			/// The XML tag for the data store
			/// </summary>
			public const string DATA_STORE = "DataStore";

			/// <summary>
			/// The XML tag for the relevant data group
			/// </summary>
			public const string RELEVANT_DATA_COLLECTION = "RelevantDataCollection";

			/// <summary>
			/// The XML tag for the relevant data
			/// </summary>
			public const string RELEVANT_DATA = "RelevantData";

			/// <summary>
			/// The XML tag for the used strings group
			/// </summary>
			public const string STRINGS = "Strings";

			/// <summary>
			/// The XML tag for the used string
			/// </summary>
			public const string STRING = "String";

			/// <summary>
			/// The XML tag for the prefix expression
			/// </summary>
			public const string EXPRESSION = "Expression";
		}

	    private class SqlStatement
	    {
	        public SqlStatement()
	        {
	        }

            public SqlStatement(string sql, GxDataStore dataStore)
            {
                Sql = sql;
                DataStore = dataStore;
            }

            public string Sql { get; set; }

	        public GxDataStore DataStore { get; set; }
	    }

		private const string TAG_APPS = "Applications";
		private IEnumerable<BusinessProcessDiagramObject> m_Diagrams;

		public ExportApplicationsInfoCommand(KBModel targetModel, XmlWriter writer, Jalnora.Architecture.Common.Services.IOutputTargetPlus output)
			: base(targetModel, writer, output)
		{
			m_Diagrams = BusinessProcessDiagramObject.GetAll(TargetModel.GetDesignModel());
		}

		public ExportApplicationsInfoCommand(KBModel targetModel, XmlWriter writer, IEnumerable<BusinessProcessDiagramObject> diagrams, Jalnora.Architecture.Common.Services.IOutputTargetPlus output)
			: base(targetModel, writer, output)
		{
			if (diagrams == null)
			{
				m_Diagrams = BusinessProcessDiagramObject.GetAll(TargetModel.GetDesignModel());
			}
			else
			{
				m_Diagrams = diagrams;
			}
		}

		/// <summary>
		/// Applications are written first, then rules, then dynamic forms, all inside one
		/// Applications element.
		/// </summary>
		public override bool Do()
		{
			Writer.WriteStartElement(TAG_APPS);

			ExportApplications();

			bool ok = ExportRules();

			ExportDynamicForms();

			Writer.WriteEndElement();

			return ok;
		}

		/// <summary>
		/// Writes one application line, plus its parameters, for each object that workflow entities
		/// reference. Work With for Smart Devices objects are left out of that loop. Instead, each
		/// of their panels used natively by a task in any diagram of the design model is written,
		/// once per panel guid.
		/// </summary>
		private void ExportApplications()
		{
			KBModel designModel = TargetModel.GetDesignModel();
			GeneratorType genType = KBModelHelper.GetWorkflowEnvironmentType(TargetModel);

			var entitiesByWorkflowEntitiesUsed = AldanixInfoHelper.GetEntitiesReferencedByWorkflowEntitiesInfo(designModel);
			
			string applicationsNamespace = GetApplicationsNamespace(TargetModel);
			foreach (EntityKey appKey in entitiesByWorkflowEntitiesUsed.Keys)
			{
				KBObject obj = KBObject.Get(designModel, appKey);
				// Objects that cannot be specified are not written.
				if (obj != null && obj.Type != ObjClass.WorkWithDevices && CaldaTro.Common.Helpers.KBObjectHelper.IsSpecifiable(obj))
				{
					DataLines app = new DataLines { Type = DataLineTypes.APP };
					app.Add(ApplicationDeployProperties.UID, obj.Guid.ToString());
					app.Add(ApplicationDeployProperties.URL, "");

					string fullName;
					string fileName;
					GetApplicationBinaryInfo(obj, genType, applicationsNamespace, out fullName, out fileName);

					app.Add(ApplicationDeployProperties.FULL_NAME, fullName);
					app.Add(ApplicationDeployProperties.FILE_NAME, fileName);
					app.Add(ApplicationDeployProperties.PROJ_NAME, TargetModel.GetPropertyValue<string>("PWFProcessesNamespace"));
					app.Add(ApplicationDeployProperties.ENC_PARAMS, GetNewBooleanDeployValue(false));
					app.Add(ApplicationDeployProperties.APP_TYPE, (obj is Procedure) ? ApplicationType.SCRIPT : ApplicationType.FORM);					
					DataLines.Serialize(Writer, app);

					if (obj is ICallableObject)
					{
						ExportParameters(Jalnora.Aldanix.Common.Helpers.KBObjectHelper.GetWorkflowParameters((ICallableObject)obj));
					}
				}				
			}

			// Holds the panel guids already written, so a panel used by several tasks or diagrams
			// appears once.
			var expApps = new HashSet<Guid>();
			foreach (var diagram in BusinessProcessDiagramObject.GetAll(designModel))
			{
				foreach (var task in diagram.DiagramPart.Document.GetElements<Task>())
				{
					foreach (var desAtt in ReflectionHelper.GetAttributes<ApplicationDeclarationAttribute>(task))
					{
						if (desAtt.Platform == ApplicationDeclarationPlatform.Native)
						{
							var appDecl = task.GetPropertyValue<ApplicationDeclaration>(desAtt.PropertyName);
							if (ApplicationDeclaration.IsEmpty(appDecl))
							{
								continue;
							}
							if (appDecl.ApplicationReference.EntityKey.Type != ObjClass.WorkWithDevices)
							{
								continue;
							}
							var patternInstane = KBObject.Get(designModel, appDecl.ApplicationReference.EntityKey) as PatternInstance;
							if (patternInstane == null)
							{
								continue;
							}
#if WORKWITHDEVICES // the work-with-devices pattern (parts 098, 106) is not in the build yet
							var wwSubpart = Jalnora.Aldanix.Common.Helpers.KBObjectHelper.GetWWDevicesPanel(patternInstane, appDecl.SubComponent);
							var extApplGuid = Jalnora.Aldanix.Common.Helpers.KBObjectHelper.GetWWDevicesPanelGuid(wwSubpart);
							if (expApps.Contains(extApplGuid))
							{
								continue;
							}
							expApps.Add(extApplGuid);
							// For example, an instance named WWCustomer with subcomponent Detail
							// gives WWCustomer.Detail.
							var extApplFullName = KBObjectReferenceHelper.GetName(patternInstane.Model, patternInstane.Key) + '.' + appDecl.SubComponent;
							ExportApplicationHeader(extApplGuid, extApplFullName, string.Empty, ApplicationType.FORM);
							ExportParameters(Jalnora.Aldanix.Common.Helpers.KBObjectHelper.GetWWDevicesWorkflowMapeableParameters(wwSubpart));
#endif
						}
					}
				}
			}
		}

		private void ExportApplicationHeader(Guid guid, string fullName, string fileName, string appType)
		{
			DataLines app = new DataLines { Type = DataLineTypes.APP };
			app.Add(ApplicationDeployProperties.UID, guid.ToString());
			app.Add(ApplicationDeployProperties.URL, string.Empty);
			app.Add(ApplicationDeployProperties.FULL_NAME, fullName);
			app.Add(ApplicationDeployProperties.FILE_NAME, fileName);
			app.Add(ApplicationDeployProperties.PROJ_NAME, TargetModel.GetPropertyValue<string>("PWFProcessesNamespace"));
			app.Add(ApplicationDeployProperties.ENC_PARAMS, GetNewBooleanDeployValue(false));
			app.Add(ApplicationDeployProperties.APP_TYPE, appType);
			DataLines.Serialize(Writer, app);
		}

		/// <summary>
		/// Parameter indexes start at 1, in the order the parameters are given.
		/// </summary>
		private void ExportParameters(IEnumerable<Parameter> parameters)
		{
			IList<Parameter> parms = new List<Parameter>(parameters);
			for (int i = 0; i < parms.Count; i++)
			{
				DataLines appParm = new DataLines { Type = DataLineTypes.APP_PARAMETER };
				appParm.Add(ApplicationDeployProperties.PARM_INDEX, (i + 1).ToString());
				appParm.Add(ApplicationDeployProperties.PARM_NAME, parms[i].Name);
				appParm.Add(ApplicationDeployProperties.PARM_TYPE, GetParameterDeployType(parms[i].Object.Type));
				appParm.Add(ApplicationDeployProperties.PARM_ACCESSOR, GetParameterDeployAccessor(parms[i].Accessor));
				DataLines.Serialize(Writer, appParm);
			}
		}

		/// <summary>
		/// Exports the rules used in the diagram.
		/// </summary>
		/// <returns>True if process definition could be exported, or false otherwise.</returns>
		private bool ExportRules()
		{
			// Exports, for each diagram, a line for every rule and then that diagram's rule
			// sources. It stops at the first diagram whose sources fail.
			foreach (BusinessProcessDiagramObject diagram in m_Diagrams)
			{
				// List of task rules
				List<KeyValuePair<string, RuleDeclaration>> rules = new List<KeyValuePair<string, RuleDeclaration>>();

				// Export rules definitions
				foreach (DiagramElement element in diagram.DiagramPart.Document)
				{
					foreach (BusinessProcessRuleAttribute ruleAtt in ReflectionHelper.GetAttributes<BusinessProcessRuleAttribute>(element))
					{
						// A rule attribute with no TypeProperty always names a rule. Otherwise the
						// element counts as a rule only when that property holds "R".
						if (ruleAtt.TypeProperty == null || element.GetPropertyValue<string>(ruleAtt.TypeProperty) == "R")
						{
							RuleDeclaration ruleDecl = Jalnora.Aldanix.Common.Helpers.PropertiesHelper.GetReferencedPropertyValue<RuleDeclaration>(element, ruleAtt.RuleProperty);
							// A rule with no source, or only whitespace, gets no application line
							// and is not parsed.
							if (ruleDecl != null && ruleDecl.Source != null && ruleDecl.Source.Trim() != string.Empty)
							{
								DataLines rule = new DataLines { Type = DataLineTypes.APP };
								rule.Add(ApplicationDeployProperties.UID, ruleDecl.Guid.ToString());
								rule.Add(ApplicationDeployProperties.URL, "");
								rule.Add(ApplicationDeployProperties.FULL_NAME, "");
								rule.Add(ApplicationDeployProperties.FILE_NAME, "");
								rule.Add(ApplicationDeployProperties.PROJ_NAME, TargetModel.KB.Name);
								rule.Add(ApplicationDeployProperties.ENC_PARAMS, GetNewBooleanDeployValue(false));
								rule.Add(ApplicationDeployProperties.APP_TYPE, ApplicationType.RULE);
								DataLines.Serialize(Writer, rule);

								rules.Add(new KeyValuePair<string, RuleDeclaration>(ruleAtt.RuleProperty, ruleDecl));
							}
						}
					}
				}

				// Export rules source
				bool ok = ExportRulesSource(diagram, rules);

				if (!ok)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Works in two passes. First every rule is parsed and one query is built per referenced
		/// attribute. Then the SQL for all queries is computed in a single batch, and only after
		/// that is each rule's XML written. A parse error or a SQL error stops the export of the
		/// diagram's rules before any ApplicationRule line is written for it.
		/// </summary>
		private bool ExportRulesSource(BusinessProcessDiagramObject diagram, IEnumerable<KeyValuePair<string, RuleDeclaration>> ruleDecls)
		{
			BusinessProcessDiagramTrnsInfo diagramTrnsInfo = diagram.DiagramPart.GetTransactionsInfo();
			BaseParserDataResolver dataRes = new BaseParserDataResolver(TargetModel.GetDesignModel(), diagramTrnsInfo, diagram.RelevantDataPart.RelevantDataCollection);

			// Shared by all rules of the diagram, so an attribute used by several rules gets only
			// one query.
			Dictionary<Attribute, QueryObject> queryMap = new Dictionary<Attribute, QueryObject>();
			Dictionary<RuleDeclaration, SyntaxTree> syntaxTrees = new Dictionary<RuleDeclaration, SyntaxTree>();

			foreach (KeyValuePair<string, RuleDeclaration> ruleDecl in ruleDecls)
			{
				try
				{
					AbstractParser parser = GetParser(ruleDecl.Value);
					SyntaxTree stree = parser.Parse(ruleDecl.Value.Source, dataRes);

					// Kept so the second pass can write the XML without parsing the same source
					// again.
					syntaxTrees[ruleDecl.Value] = stree;
					CreateQueries(diagramTrnsInfo, stree, queryMap);
				}
				catch (ParseException e)
				{
					// ruleDecl.Key is the property name the rule came from, which is all that
					// identifies the failing rule in the output.
					Output.AddErrorLine("Error parsing rule: " + ruleDecl.Key);
					Output.AddErrorLine(e.Message);

					return false;
				}
			}

			IDictionary<Attribute, SqlStatement> attSqlMap;
			bool ok = CalculateSqlSentences(queryMap, out attSqlMap);
			if (!ok)
			{
				return false;
			}

			foreach (KeyValuePair<string, RuleDeclaration> ruleDecl in ruleDecls)
			{
				// Every declaration here was parsed in the first pass, so this lookup finds a
				// tree.
				SyntaxTree stree = syntaxTrees[ruleDecl.Value];

				StringBuilder ruleXmlSb = new StringBuilder();
				XmlTextWriter ruleXmlWriter = new XmlTextWriter(new StringWriter(ruleXmlSb));
				try
				{
					// Writes with no indentation, so the whole rule is stored as one string in the
					// RULE_CODE property.
					ruleXmlWriter.Formatting = Formatting.None;

					ruleXmlWriter.WriteStartElement(RuleTags.RULE);

					ruleXmlWriter.WriteElementString(RuleTags.TYPE, GetRuleDeployType(ruleDecl.Value));

					// Attributes
					ruleXmlWriter.WriteStartElement(RuleTags.ATTRIBUTES);
					foreach (AttributeNode attNode in stree.GetReferencedAttributes())
					{
						ruleXmlWriter.WriteStartElement(RuleTags.ATTRIBUTE);

						ruleXmlWriter.WriteElementString(RuleTags.NAME, attNode.FullName);
						ruleXmlWriter.WriteElementString(RuleTags.TYPE, GetParameterDeployType(attNode.Attribute.Type));
                        // Every referenced attribute got a query in CreateQueries and a sentence
                        // in CalculateSqlSentences, so the key is present.
                        var sql = attSqlMap[attNode.Attribute];
                        ruleXmlWriter.WriteElementString(RuleTags.SQL, sql.Sql);
                        ruleXmlWriter.WriteElementString(RuleTags.DATA_STORE, sql.DataStore.Type);

                        ruleXmlWriter.WriteEndElement();
					}
					ruleXmlWriter.WriteEndElement();

					// Relevant data
					ruleXmlWriter.WriteStartElement(RuleTags.RELEVANT_DATA_COLLECTION);

					// Holds the relevant data the rule reads directly plus, for each attribute,
					// the relevant data its query filters on. These are looked up by the query
					// parameter names, which CreateQueries took from the relevant data names.
					List<RelevantData> rdList = new List<RelevantData>(stree.GetReferencedRelevantData().Select(n => n.Variable));
					foreach (AttributeNode attNode in stree.GetReferencedAttributes())
					{
						QueryObject query = queryMap[attNode.Attribute];
						rdList.AddRange(query.QueryStructurePart.Parameters.Select(queryParam => diagram.RelevantDataPart.GetRelevantDataByName(queryParam.Name)));
					}

					foreach (RelevantData rd in rdList)
					{
						ruleXmlWriter.WriteStartElement(RuleTags.RELEVANT_DATA);

						ruleXmlWriter.WriteElementString(RuleTags.NAME, rd.Name);
						ruleXmlWriter.WriteElementString(RuleTags.TYPE, GetParameterDeployType(rd.Type));

						ruleXmlWriter.WriteEndElement();
					}

					ruleXmlWriter.WriteEndElement();

					// Used domains
					PrefixNodeVisitor prefixNodeVisitor = new PrefixNodeVisitor();
					// An empty tree has no root. The visitor then leaves the strings, domains and
					// expression empty, but their elements are still written.
					if (stree.RootNode != null)
					{
						stree.RootNode.Accept(prefixNodeVisitor);
					}

					// Used strings
					ruleXmlWriter.WriteStartElement(RuleTags.STRINGS);
					// The position of each string here is the index that str: entries in the
					// expression refer to.
					foreach (string value in prefixNodeVisitor.Strings)
					{
						ruleXmlWriter.WriteElementString(RuleTags.STRING, value);
					}					
					ruleXmlWriter.WriteEndElement();

					// Domain values
					ruleXmlWriter.WriteStartElement(RuleTags.DOMAINS);
					foreach (DomainUsedEnumeratedValues enumDomain in prefixNodeVisitor.EnumeratedDomains)
					{
						ruleXmlWriter.WriteStartElement(RuleTags.DOMAIN);

						ruleXmlWriter.WriteElementString(RuleTags.NAME, enumDomain.Domain.Name);
						ruleXmlWriter.WriteElementString(RuleTags.TYPE, GetParameterDeployType(enumDomain.Domain.Type));

						ruleXmlWriter.WriteStartElement(RuleTags.ENUM_VALUES);
						foreach (KeyValuePair<string, string> values in enumDomain.UsedValues)
						{
							ruleXmlWriter.WriteStartElement(RuleTags.ENUM_VALUE);

							ruleXmlWriter.WriteElementString(RuleTags.NAME, values.Key);
							ruleXmlWriter.WriteElementString(RuleTags.VALUE, values.Value);

							ruleXmlWriter.WriteEndElement();
						}
						ruleXmlWriter.WriteEndElement();

						ruleXmlWriter.WriteEndElement();

					}
					ruleXmlWriter.WriteEndElement();

					// Prefix expression
					ruleXmlWriter.WriteElementString(RuleTags.EXPRESSION, prefixNodeVisitor.Source);

					ruleXmlWriter.WriteEndElement();
				}
				finally
				{
					// Closing also closes the underlying StringWriter. ruleXmlSb keeps its text
					// and is read afterwards.
					ruleXmlWriter.Close();
				}

				// Write application rule to file
				DataLines rule = new DataLines { Type = DataLineTypes.RULE };
				rule.Add(ApplicationDeployProperties.RULE_UID, ruleDecl.Value.Guid.ToString());
				rule.Add(ApplicationDeployProperties.RULE_PRC_UID, diagram.Guid.ToString());
				rule.Add(ApplicationDeployProperties.RULE_CODE, ruleXmlSb.ToString());
				DataLines.Serialize(Writer, rule);
			}

			return true;
		}


		/// <summary>
		/// Builds one query per attribute that is not yet in queryMap. The query selects the
		/// attribute and filters it by each parameter mapping of the application declaration. That
		/// declaration comes from the node's base transaction when one is set, and from the
		/// attribute otherwise. Each filter compares a mapped attribute with a query parameter
		/// named after the relevant data.
		/// </summary>
		private void CreateQueries(BusinessProcessDiagramTrnsInfo trnsInfo, SyntaxTree stree, IDictionary<Attribute, QueryObject> queryMap)
		{
			KBModel model = TargetModel.GetDesignModel();
			foreach (AttributeNode node in stree.GetReferencedAttributes())
			{
				if (!queryMap.ContainsKey(node.Attribute))
				{
					QueryObject query = new QueryObject(TargetModel.GetDesignModel());
					// For example, an attribute with full name Invoice.Total gets a query named
					// "Query Invoice.Total attribute".
					query.Name = string.Format("Query {0} attribute", node.FullName);
					QueryStructurePart queryStru = query.QueryStructurePart;

					// Add query element
					QueryElement queryElement = new QueryElement(queryStru, node.Attribute, true);
					queryElement.Description = node.Attribute.Name;
					queryStru.Elements.Add(queryElement);

					ApplicationDeclaration appDecl = (node.BaseTrasanction != null) ?
						trnsInfo.GetApplicationDeclaration(node.BaseTrasanction) :
						trnsInfo.GetApplicationDeclaration(node.Attribute);

					// Add query parameters
					foreach (DataMapping mapping in appDecl.ParameterMappings)
					{
						QueryParameter queryParam = new QueryParameter(queryStru);
						queryParam.Name = mapping.RelevantDataName;
						queryStru.Parameters.Add(queryParam);

						Attribute attMapped = Attribute.Get(model, mapping.MappedObjectName);
						QueryElement queryFilterElement = new QueryElement(queryStru, attMapped, false);
						QueryRange queryRange = new QueryRange(queryStru);
						queryRange.LeftValue = new QueryValue(queryStru, mapping.RelevantDataName, mapping.RelevantDataName, QueryValueType.RelevantData);
						queryFilterElement.FilterRanges.Ranges.Add(queryRange);

						queryStru.Filter.OtherFiltersChilds.Add(queryFilterElement);
					}

					queryMap[node.Attribute] = query;
				}
			}
		}

		/// <summary>
		/// Computes the SQL for every query in one batch and pairs each result with its attribute.
		/// Returns false when the batch reports a non-empty error, and then sqlMap is left empty.
		/// Each result is also paired with its data store by the same position.
		/// </summary>
		private static bool CalculateSqlSentences(IDictionary<Attribute, QueryObject> queryMap, out IDictionary<Attribute, SqlStatement> sqlMap)
		{
			sqlMap = new Dictionary<Attribute, SqlStatement>();

			List<string> sqlSentences;
			List<GxDataStore> dataStoreRefs;
            List<string> errors;
            // The sentences and data stores come back in the order of queryMap.Values. The loop
            // below pairs them by position with queryMap.Keys, so it relies on a Dictionary
            // listing its keys and values in the same order.
            QuerySQLSentencePart.CalculateSQLSentences(new List<QueryObject>(queryMap.Values), out sqlSentences, out dataStoreRefs, out errors);

			// An error list made only of empty strings counts as success, the same as an empty
			// list.
			if (errors.Count == 0 || errors.TrueForAll(e => e == String.Empty))
			{
				List<Attribute> attributes = new List<Attribute>(queryMap.Keys);

				int attIndex = 0;
				foreach (Attribute att in attributes)
				{
					// Domain values
					Domain baseDomain = att.DomainBasedOn;
					// For an enumerated domain, the query text holds each enum description as a
					// quoted literal. That literal is swapped for the stored value. For example,
					// with description Open and value 1, 'Open' becomes '1' for a character
					// attribute and plain 1 otherwise.
					if (baseDomain != null && baseDomain.IsEnumerated)
					{
					    bool attrIsCharacter = att.Type == eDBType.CHARACTER;
						foreach (EnumValue eValue in baseDomain.GetPropertyValue<EnumValues>("IDEnumDefinedValues").Values)
						{
						      sqlSentences[attIndex] = sqlSentences[attIndex].Replace(string.Format("'{0}'", eValue.Description), attrIsCharacter ? string.Format("'{0}'", eValue.Value) : eValue.Value);
                            // For a non-character attribute, an empty quoted literal left in the
                            // sentence becomes 0. This runs once per enum value, so it also
                            // applies after the first pass.
                            if (!attrIsCharacter)
                            {
                                sqlSentences[attIndex] = sqlSentences[attIndex].Replace("''", "0");
                            }
						}
					}
				    // attIndex follows the position of att in queryMap.Keys, which is also its index in
				    // sqlSentences and dataStoreRefs.
				    sqlMap[att] = new SqlStatement(sqlSentences[attIndex], dataStoreRefs[attIndex]);
					attIndex++;
				}

				return true;
			}

            return false;
		}

		private static AbstractParser GetParser(RuleDeclaration ruleDecl)
		{
		    if (ruleDecl is ConditionalRuleDeclaration)
		    {
		        return new ConditionalRuleParser();
		    }
		    if (ruleDecl is MathRuleDeclaration)
		    {
		        return new MathRuleParser();
		    }
		    if (ruleDecl is StringRuleDeclaration)
		    {
		        return new StringRuleParser();
		    }
		    return null;
		}


		/// <summary>
		/// A declaration of any other type is written with the type "unknown".
		/// </summary>
		private static string GetRuleDeployType(RuleDeclaration ruleDecl)
		{
		    if (ruleDecl is ConditionalRuleDeclaration)
		    {
		        return RuleDeployType.CONDITION;
		    }
		    if (ruleDecl is MathRuleDeclaration)
		    {
		        return RuleDeployType.MATH;
		    }
		    if (ruleDecl is StringRuleDeclaration)
		    {
		        return RuleDeployType.STRING;
		    }
		    return "unknown";
		}

		/// <summary>
		/// Writes one application line per form declaration guid and per relevant data guid used
		/// for edited tables. Both share exportedAppRdMap, so a guid already written by either kind
		/// is skipped. The distinct form and field (guid, version) pairs collected on the way are
		/// then written as DynamicApplication and DynamicApplicationField lines.
		/// </summary>
		private void ExportDynamicForms()
		{
			var exportedAppRdMap = new HashSet<Guid>();

			var exportedForms = new HashSet<DynamicFormTypeKey>();
			var exportedFormFields = new HashSet<DynamicFormTypeKey>();
			foreach (var diagram in m_Diagrams)
			{
				foreach (var task in diagram.DiagramPart.Document.GetElements<Task>())
				{
					foreach (var desAtt in ReflectionHelper.GetAttributes<DynamicFormDeclarationAttribute>(task))
					{
						if (desAtt.DeclarationType == DynamicFormDeclarationType.Form)
						{
							var desDecl = task.GetPropertyValue<DynamicFormDeclaration>(desAtt.PropertyName);
							if (!DynamicFormDeclaration.IsEmpty(desDecl))
							{
								if (exportedAppRdMap.Contains(desDecl.Guid))
								{
									continue;
								}
								exportedAppRdMap.Add(desDecl.Guid);
								// The guid check above already skips repeated declarations, so a
								// form is keyed here by guid and version.
								var ffKey = new DynamicFormTypeKey(desDecl.Guid, desDecl.Version);
								if (!exportedForms.Contains(ffKey))
								{
									exportedForms.Add(ffKey);
								}

								foreach (var ffMap in desDecl.ElementMappings)
								{
									var fKey = new DynamicFormTypeKey(ffMap.MappedElementGuid, ffMap.MappedElementVersion);
									if (!exportedFormFields.Contains(fKey))
									{
										exportedFormFields.Add(fKey);
									}
								}

								DataLines app = new DataLines { Type = DataLineTypes.APP };
								app.Add(ApplicationDeployProperties.UID, ffKey.Guid.ToString());
								app.Add(ApplicationDeployProperties.URL, "");
								app.Add(ApplicationDeployProperties.FULL_NAME, "");
								app.Add(ApplicationDeployProperties.FILE_NAME, "");
								app.Add(ApplicationDeployProperties.PROJ_NAME, TargetModel.KB.Name);
								app.Add(ApplicationDeployProperties.ENC_PARAMS, GetNewBooleanDeployValue(false));
								app.Add(ApplicationDeployProperties.APP_TYPE, ApplicationType.DYNAMIC_FORM);
								DataLines.Serialize(Writer, app);
							}
						}
						else
						{
							var edTable = task.GetPropertyValue<RelevantDataReference>(desAtt.PropertyName);
							if(RelevantDataReference.IsEmpty(edTable))
							{
								continue;
							}
							var edtRd = diagram.RelevantDataPart.GetRelevantDataByName(edTable.RelevantDataName);
							if (edtRd == null)
							{
								continue;
							}
							if(exportedAppRdMap.Contains(edtRd.Guid))
							{
								continue;
							}
							exportedAppRdMap.Add(edtRd.Guid);
							DataLines rd = new DataLines { Type = DataLineTypes.APP };
							rd.Add(ApplicationDeployProperties.UID, edtRd.Guid.ToString());
							rd.Add(ApplicationDeployProperties.URL, "");
							rd.Add(ApplicationDeployProperties.FULL_NAME, edtRd.Name);
							rd.Add(ApplicationDeployProperties.FILE_NAME, "");
							rd.Add(ApplicationDeployProperties.PROJ_NAME, TargetModel.KB.Name);
							rd.Add(ApplicationDeployProperties.ENC_PARAMS, GetNewBooleanDeployValue(false));
							rd.Add(ApplicationDeployProperties.APP_TYPE, ApplicationType.DYNAMIC_FORM_RELEVANT_DATA);
							DataLines.Serialize(Writer, rd);
						}
					}
				}
			}

			foreach (var exportForm in exportedForms)
			{
				DataLines fdc = new DataLines { Type = DataLineTypes.DYNAMIC_APP };
				fdc.Add(ApplicationDeployProperties.DYN_APP_UID, exportForm.Guid.ToString());
				fdc.Add(ApplicationDeployProperties.DYN_APP_VERSION, exportForm.Version.ToString());
				DataLines.Serialize(Writer, fdc);
			}

			foreach (var exportFormField in exportedFormFields)
			{
				DataLines fdc = new DataLines { Type = DataLineTypes.DYNAMIC_APP_FIELD };
				fdc.Add(ApplicationDeployProperties.DYN_APP_FIELD_UID, exportFormField.Guid.ToString());
				fdc.Add(ApplicationDeployProperties.DYN_APP_FIELD_VERSION, exportFormField.Version.ToString());
				DataLines.Serialize(Writer, fdc);
			}
		}

        /// <summary>
        /// Types other than the five listed map to an empty string.
        /// </summary>
        private static string GetParameterDeployType(eDBType type)
		{
			switch (type)
			{
				case eDBType.NUMERIC:
					return ParameterDeployType.NUMERIC;
				case eDBType.CHARACTER:
					return ParameterDeployType.CHARACTER;
				case eDBType.DATE:
					return ParameterDeployType.DATE;
				case eDBType.DATETIME:
					return ParameterDeployType.DATE_TIME;
				case eDBType.BOOLEAN:
					return ParameterDeployType.BOOLEAN;
			}

			return "";
		}

		/// <summary>
		/// Any accessor other than in or out is exported as in/out.
		/// </summary>
		private static string GetParameterDeployAccessor(RuleDefinition.ParameterAccess accessor)
		{
			switch (accessor)
			{
				case RuleDefinition.ParameterAccess.PARM_IN:
					return ParameterDeployAccessor.IN;
				case RuleDefinition.ParameterAccess.PARM_OUT:
					return ParameterDeployAccessor.OUT;
			}

			return ParameterDeployAccessor.IN_OUT;
		}

		/// <summary>
		/// Adds a trailing dot to a non-empty namespace so a name can be appended directly. For
		/// example, Acme.Apps becomes Acme.Apps., and an empty or blank namespace is returned
		/// unchanged.
		/// </summary>
		private static string GetApplicationsNamespace(KBModel model)
		{
			string applicationsNamespace = KBModelHelper.GetWorkflowApplicationNamespace(model);

			if (applicationsNamespace.Trim() != string.Empty && !applicationsNamespace.EndsWith("."))
			{
				applicationsNamespace += ".";
			}

			return applicationsNamespace;
		}

		/// <summary>
		/// Smart Device panels and Work With for Smart Devices objects use their reference name for
		/// both values, whatever the generator. Any generator other than Java or C# web gives empty
		/// strings.
		/// </summary>
		private static void GetApplicationBinaryInfo(KBObject app, GeneratorType genType, string appNamespace, out string fullName, out string fileName)
		{
			if (app.Type == ObjClass.SDPanel || app.Type == ObjClass.WorkWithDevices)
			{
				fullName = KBObjectReferenceHelper.GetName(app.Model, app.Key);
				fileName = fullName;
				return;
			}
			switch (genType)
			{
				case GeneratorType.JavaWeb:
					// For example, an object named Invoice in namespace Acme. gives full name
					// Acme.invoice and file name invoice.class.
					string appName = app.QualifiedName.ToString().ToLower();
					fullName = appNamespace + appName;
					fileName = appName + ".class";
					break;
				case GeneratorType.CSharpWeb:
					fileName = app.QualifiedName.ToString().ToLower();
					fullName = fileName.ToLower();
					if (app is Procedure)
					{
						if (app.GetPropertyValue<bool>("IsMain"))
						{
							// A main procedure gets an "a" prefix. For example, a main procedure
							// Invoice called by command line gives ainvoice.exe, and any other
							// call protocol gives ainvoice.dll.
							fullName = "a" + fullName;
							fileName = "a" + fileName;

							if (app.GetPropertyValue<string>("CALL_PROTOCOL") == "CLINE")
							{
								fileName += ".exe";
							}
							else
							{
								fileName += ".dll";
							}
						}
						else
						{
							fileName += ".dll";
						}
					}
					else
					{
						fileName += ".dll";
					}
					fullName = appNamespace + fullName;
					break;
				default:
					fullName = string.Empty;
					fileName = string.Empty;
					break;
			}
		}

		private class DataLineTypes
		{
			/// <summary>
			/// The data line type for an application.
			/// </summary>
			public const string APP = "Application";

			/// <summary>
			/// The data line type for an application parameter.
			/// </summary>
			public const string APP_PARAMETER = "ApplicationParameter";

			/// <summary>
			/// The data line type for an application rule.
			/// </summary>
			public const string RULE = "ApplicationRule";

			/// <summary>
			/// The data line type for a dynamic form application.
			/// </summary>
			public const string DYNAMIC_APP = "DynamicApplication";

			/// <summary>
			/// The data line type for a dynamic form application's field.
			/// </summary>
			public const string DYNAMIC_APP_FIELD = "DynamicApplicationField";
		}

		private class ApplicationDeployProperties
		{
			/// <summary>
			/// The UID property.
			/// </summary>
			public const string UID = "PWFAppUID";

			/// <summary>
			/// The URL property.
			/// </summary>
			public const string URL = "PWFAppUrl";

			/// <summary>
			/// The full name property.
			/// </summary>
			public const string FULL_NAME = "PWFAppFullName";

			/// <summary>
			/// The file name property.
			/// </summary>
			public const string FILE_NAME = "PWFAppFileName";

			/// <summary>
			/// The namespace property.
			/// </summary>
			public const string PROJ_NAME = "PWFAppProjName";

			/// <summary>
			/// The encrypted parameters indicator property.
			/// </summary>
			public const string ENC_PARAMS = "PWFEncParams";

			/// <summary>
			/// The application type property.
			/// </summary>
			public const string APP_TYPE = "PWFAppType";

			/// <summary>
			/// The parameter index property.
			/// </summary>
			public const string PARM_INDEX = "PWFAppParmIndex";

			/// <summary>
			/// The parameter name property.
			/// </summary>
			public const string PARM_NAME = "PWFParmName";

			/// <summary>
			/// The parameter type property.
			/// </summary>
			public const string PARM_TYPE = "PWFParmType";

			/// <summary>
			/// The parameter accessor property.
			/// </summary>
			public const string PARM_ACCESSOR = "PWFParmInOut";

			/// <summary>
			/// The UID property.
			/// </summary>
			public const string RULE_UID = "PWFRuleUID";

			/// <summary>
			/// The Version property.
			/// </summary>
			public const string RULE_VERSION = "PWFRuleVersion";

			/// <summary>
			/// The process UID property.
			/// </summary>
			public const string RULE_PRC_UID = "PWFRulePrcUID";

			/// <summary>
			/// The rule code property.
			/// </summary>
			public const string RULE_CODE = "PWFRuleCode";

			/// <summary>
			/// The dynamic application UID property.
			/// </summary>
			public const string DYN_APP_UID = "PWFDynAppUID";

			/// <summary>
			/// The dynamic application version property.
			/// </summary>
			public const string DYN_APP_VERSION = "PWFDynAppVersion";

			/// <summary>
			/// The dynamic application field UID property.
			/// </summary>
			public const string DYN_APP_FIELD_UID = "PWFDynAppFldUID";

			/// <summary>
			/// The dynamic application field version property.
			/// </summary>
			public const string DYN_APP_FIELD_VERSION = "PWFDynAppVersion";
		}

		private class ApplicationType
		{
			/// <summary>
			/// The form application type.
			/// </summary>
			public const string FORM = "F";

			/// <summary>
			/// The script application type.
			/// </summary>
			public const string SCRIPT = "S";

			/// <summary>
			/// The rule application type.
			/// </summary>
			public const string RULE = "R";

			/// <summary>
			/// The dynamic form application type.
			/// </summary>
			public const string DYNAMIC_FORM = "D";

			/// <summary>
			/// The dynamic form relevant data application type.
			/// </summary>
			public const string DYNAMIC_FORM_RELEVANT_DATA = "A";
		}

		private class ParameterDeployType
		{
			/// <summary>
			/// The numeric parameter type for deploy.
			/// </summary>
			public const string NUMERIC = "N";

			/// <summary>
			/// The character parameter type for deploy.
			/// </summary>
			public const string CHARACTER = "C";

			/// <summary>
			/// The date parameter type for deploy.
			/// </summary>
			public const string DATE = "D";

			/// <summary>
			/// The date time parameter type for deploy.
			/// </summary>
			public const string DATE_TIME = "T";

			/// <summary>
			/// The boolean parameter type for deploy.
			/// </summary>
			public const string BOOLEAN = "B";
		}

		private class ParameterDeployAccessor
		{
			/// <summary>
			/// The 'in' parameter type for deploy.
			/// </summary>
			public const string IN = "I";

			/// <summary>
			/// The 'out' parameter type for deploy.
			/// </summary>
			public const string OUT = "O";

			/// <summary>
			/// The 'in/out' parameter type for deploy.
			/// </summary>
			public const string IN_OUT = "B";
		}

		private class RuleDeployType
		{
			/// <summary>
			/// The condition rule type.
			/// </summary>
			public const string CONDITION = "Condition";

			/// <summary>
			/// The string rule type.
			/// </summary>
			public const string STRING = "String";

			/// <summary>
			/// The math rule type.
			/// </summary>
			public const string MATH = "MathExpr";
		}

		/// <summary>
		/// The enumerated values of a domain used in a rule.
		/// </summary>
		private class DomainUsedEnumeratedValues
		{
			/// <summary>
			/// Keys are compared ignoring case, so the same value written in different case is
			/// stored once.
			/// </summary>
			private Dictionary<string, string> m_Values = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

			public DomainUsedEnumeratedValues(Domain domain)
			{
				Domain = domain;
			}

			/// <summary>
			/// Gets the domain.
			/// </summary>
			public Domain Domain { get; private set; }

			/// <summary>
			/// Gets the used values, by name.
			/// </summary>
			public IEnumerable<KeyValuePair<string, string>> UsedValues
			{
				get { return m_Values; }
			}

			/// <summary>
			/// Adds a used value by its name.
			/// </summary>
			/// <param name="name">The enumerated value name.</param>
			public void AddUsedValue(string name)
			{
				if (!m_Values.ContainsKey(name))
				{
					EnumValues enumValues = Domain.GetPropertyValue<EnumValues>("IDEnumDefinedValues");
					foreach (EnumValue eValue in enumValues.Values)
					{
						if (string.Equals(eValue.Name, name, StringComparison.InvariantCultureIgnoreCase))
						{
							m_Values[name] = eValue.Value;
							break;
						}
					}
				}
			}

			/// <summary>
			/// Equality and hashing use the domain only, not the values collected so far.
			/// </summary>
			public override bool Equals(object obj)
			{
				var values = obj as DomainUsedEnumeratedValues;
				if (values == null)
				{
					return false;
				}
				return Domain.Equals(values.Domain);
			}

			public override int GetHashCode()
			{
				return Domain.GetHashCode();
			}
		}

		/// <summary>
		/// A visitor to group all the attributes and string as a prefix expression. 
		/// </summary>
		private class PrefixNodeVisitor : SyntaxNodeVisitor
		{
			#region Constants

			private const string UNARY_OP = "uop";
			private const string BINARY_OP = "bop";

			private const string ATTRIBUTE = "attr";
			private const string VARIABLE = "var";
			private const string ENUM_VALUE = "eval";

			private const string STRING = "str";
			private const string NUMBER = "nbr";
			private const string BOOLEAN_LITERAL = "blit";

			#endregion

			#region Variables

			private StringBuilder m_sb = new StringBuilder();
			private List<string> m_Strings = new List<string>();
			/// <summary>
			/// Domains are keyed by name, ignoring case, so all uses of one domain share a single
			/// entry.
			/// </summary>
			private Dictionary<string, DomainUsedEnumeratedValues> m_EnumDomains = new Dictionary<string, DomainUsedEnumeratedValues>(StringComparer.InvariantCultureIgnoreCase);

			#endregion

			#region Properties

			/// <summary>
			/// Gets the strings.
			/// </summary>
			/// <value>The strings.</value>
			public IEnumerable<string> Strings
			{
				get { return m_Strings; }
			}

			/// <summary>
			/// Gets the used enumerated domains.
			/// </summary>
			/// <value>The enumerated domains.</value>
			public IEnumerable<DomainUsedEnumeratedValues> EnumeratedDomains
			{
				get { return m_EnumDomains.Values; }
			}

			/// <summary>
			/// Gets the source.
			/// </summary>
			/// <value>The source.</value>
			public string Source
			{
				get { return m_sb.ToString(); }
			}

			#endregion

			#region SyntaxNodeVisitor Implementation

			/// <summary>
			/// Visits the given binary expression node.
			/// </summary>
			/// <param name="node">The given binary expression node.</param>
			public override void Visit(BinaryExprNode node)
			{
				// Writes the operator before its operands, which gives prefix order. For example,
				// Total > "x" becomes "bop:> attr:Total str:0 ".
				Append(BINARY_OP, node.Operator);

				node.LeftOperand.Accept(this);
				node.RightOperand.Accept(this);
			}

			/// <summary>
			/// Visits the given unary expression node.
			/// </summary>
			/// <param name="node">The given unary expression node.</param>
			public override void Visit(UnaryExprNode node)
			{
				Append(UNARY_OP, node.Operator);

				node.Operand.Accept(this);
			}

			/// <summary>
			/// Visits the given attribute node.
			/// </summary>
			/// <param name="node">The given attribute node.</param>
			public override void Visit(AttributeNode node)
			{
				Append(ATTRIBUTE, node.FullName);
			}

			/// <summary>
			/// Visits the given variable node.
			/// </summary>
			/// <param name="node">The given variable node.</param>
			public override void Visit(VarNode node)
			{
				Append(VARIABLE, node.Variable.Name);
			}

			/// <summary>
			/// Visits the given enum domain value node.
			/// </summary>
			/// <param name="node">The given enum domain value node.</param>
			public override void Visit(EnumDomainValueNode node)
			{
				DomainUsedEnumeratedValues domainValues;
				if (!m_EnumDomains.TryGetValue(node.Domain.Name, out domainValues))
				{
					domainValues = new DomainUsedEnumeratedValues(node.Domain);
					m_EnumDomains[node.Domain.Name] = domainValues;
				}

				domainValues.AddUsedValue(node.Value);

				Append(ENUM_VALUE, node.Domain.Name + '.' + node.Value);
			}

			/// <summary>
			/// Visits the given string node.
			/// </summary>
			/// <param name="node">The given string node.</param>
			public override void Visit(StringValueNode node)
			{
				m_Strings.Add(node.StringValue);
				// Writes the string's position in Strings rather than its text, so the expression
				// never holds the literal itself. The first string is 0.
				Append(STRING, (m_Strings.Count - 1).ToString());
			}

			/// <summary>
			/// Visits the given numeric node.
			/// </summary>
			/// <param name="node">The given numeric node.</param>
			public override void Visit(NumericValueNode node)
			{
				Append(NUMBER, node.Value.ToString());
			}

			/// <summary>
			/// Visits the given boolean node.
			/// </summary>
			/// <param name="node">The given boolean node.</param>
			public override void Visit(BooleanLiteralNode node)
			{
				Append(BOOLEAN_LITERAL, node.Value ? "t" : "f");
			}

			#endregion

			#region Private Methods

			/// <summary>
			/// Appends a element.
			/// </summary>
			/// <param name="key">The element key.</param>
			/// <param name="value">The element value.</param>
			private void Append(string key, string value)
			{
				// Every entry ends with a space, so Source has a trailing space when it is not
				// empty.
				m_sb.AppendFormat("{0}:{1} ", key, value);
			}

			#endregion
		}
	}
}
