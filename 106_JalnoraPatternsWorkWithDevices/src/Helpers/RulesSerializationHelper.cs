/*
 * Writes the rules of a pattern element into XML: parameter declarations taken from the rules'
 * signature, and one prompt entry per prompt rule with its control, called object and parameters.
 * AddRules is the entry point. It parses the element's rules text, lets AddParameters and AddList
 * fill the target element and a new rules node, and then lets each data-provider info document add
 * its own rules. The same usedVariables set is handed to every name normalization and
 * data-provider call.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Helpers.Strings;
using CaldaTro.Common;
using CaldaTro.Common.AST;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts;
using Jalnora.Patterns.SmartDevices.Common;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Services;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
    public class RulesSerializationHelper
    {
        /// <summary>
        /// Parameter declarations go straight onto xmlElement, while the rules node is attached
        /// only if something was added to it; with empty rules text, only the data-provider
        /// documents can add rules.
        /// </summary>
        public static void AddRules(PatternInstanceElement element, XmlElement xmlElement, HashSet<string> usedVariables, IEnumerable<XmlDocument> dataProviderInfoList)
        {
            XmlElement node = xmlElement.OwnerDocument.CreateElement("rules");
            string rulesText = element.Attributes.GetPropertyValue<string>("rules");
            if (!string.IsNullOrEmpty(rulesText))
            {
                ParserInfo info = WorkWithDevicesSources.GetParserInfoForElement(element, ParserType.Rule);
                AddParameters(element, xmlElement, rulesText, info, usedVariables);
                AddList(element, node, rulesText, info, usedVariables, dataProviderInfoList);
            }
            PatternInstanceElement panelElement = LayoutReferenceHelper.GetPanelElement(element);
            // Each data-provider info document may contribute rules for the element's panel
            // element, whether or not the element has rules text.
            foreach (XmlDocument infoFile in dataProviderInfoList)
            {
                DataProviderSpecFileHelper.AppendRulesXml(node, infoFile, panelElement, usedVariables);
            }
            if (node.ChildNodes.Count > 0)
                xmlElement.AppendChild(node);
        }

        /// <summary>
        /// Only the first rule definition found in the signature is written; both branches of the
        /// loop end with break.
        /// </summary>
        private static void AddParameters(PatternInstanceElement element, XmlElement xmlElement, string rulesText, ParserInfo info, HashSet<string> usedVariables)
        {
            IList<RuleDefinition> rules = new List<RuleDefinition>();
            // If the signature cannot be loaded, no parameters element is written.
            bool success = SourceHelper.LoadSignature(info, rulesText, false, rules);
            if (success)
            {
                foreach (RuleDefinition definition in rules)
                {
                    XmlElement param = xmlElement.OwnerDocument.CreateElement("parameters");
                    foreach (RuleDefinition.ParameterDefinition rule in definition.GetParameters())
                    {
                        // Parameters marked IsVar get a leading "&" before normalization; for
                        // example, a var parameter Count is normalized from "&Count".
                        string name = (rule.IsVar ? "&" : "") + rule.Name;
                        XmlElement parameterElem = xmlElement.OwnerDocument.CreateElement("parameter");
                        string normalizedParameter = ActionSerializationHelper.NormalizeParameterName(name, element.Instance.Model, usedVariables);
                        parameterElem.SetAttribute("name", normalizedParameter);
                        parameterElem.SetAttribute("accessor", InterfaceMetadataHelper.GetParameterAccessor(rule.AccessType));
                        param.AppendChild(parameterElem);
                    }
                    // Either way, the parameters element ends up as xmlElement's first child.
                    if (xmlElement.HasChildNodes)
                    {
                        xmlElement.InsertBefore(param, xmlElement.FirstChild);
                        break;
                    }
                    xmlElement.AppendChild(param);
                    break;
                }
            }
        }

        /// <summary>
        /// Adds one prompt element per prompt rule in the parsed rules; nothing is added when
        /// validation fails.
        /// </summary>
        private static void AddList(PatternInstanceElement element, XmlElement rules, string rulesText, ParserInfo info, HashSet<string> usedVariables, IEnumerable<XmlDocument> dataProviderInfoList)
        {
            IParserEngine engine = CalroRaServices.Language.CreateEngine();
            bool validation = engine.Validate(info, rulesText);
            if (validation)
            {
                VariablesPart variablesPart = WorkWithDevicesSources.GetVariablesPartForElement(element);
                AbstractNode node = ASTNodeFactory.Create(((IParserEngine2)engine).Structure, element.InstancePart, variablesPart, info);
                // Every parser rule node is cast to RuleNode and filtered by its rule name; other
                // rule kinds are skipped.
                foreach (ASTNode<IParserRule> rule in node.GetAll<IParserRule>())
                {
                    RuleNode prompt = (RuleNode)rule;
                    if (prompt.RuleName == "prompt")
                    {
                        XmlElement promptElem = rules.OwnerDocument.CreateElement("prompt");
                        rules.AppendChild(promptElem);
                        // Only the first condition supplies the control attribute; a prompt with
                        // no conditions gets none.
                        foreach (AbstractNode expression in prompt.Conditions)
                        {
                            RuleConditionNode exp = (RuleConditionNode)expression;
                            string variableName = ActionSerializationHelper.BaseAction.GetAttributeVariableName(exp.Expression, false, null);
                            promptElem.SetAttribute("control", Format.NormalizeCase(variableName));
                            break;
                        }
                        // Get the call attribute
                        bool promptFound = true;
                        XmlElement parameters = null;
                        string promptObjectName = null;
                        // The first parameter names what the prompt calls. Every later parameter
                        // becomes a parameter value, and the parameters element is created only
                        // when a second parameter exists.
                        foreach (AbstractNode deref in prompt.Parameters)
                        {
                            if (promptFound)
                            {
                                promptFound = false;
                                #region Set the call attribute
                                string parameterText = NameHelper.GetExpressionText(deref.Node);
                                // Example: text "Customers.Level" gives object name "Customers"
                                // and component "Level"; text with no dot is used whole as the
                                // object name.
                                int iPos = parameterText.IndexOf('.');
                                promptObjectName = (iPos == -1)
                                    ? parameterText
                                    : parameterText.Substring(0, iPos);
                                KBObject prompObject = info.Model.Objects.GetByName("Objects", null, promptObjectName).FirstOrDefault();
                                // A found object is written as its type and name joined by "-";
                                // otherwise the raw parameter text is kept.
                                promptElem.SetAttribute("call", (prompObject == null) ? parameterText : prompObject.Type + "-" + prompObject.Name);

                                if ((prompObject != null) && (iPos != -1))
                                {
                                    // We asume the case is the same as in the parameter text.
                                    // And we asume any intermediate component is also available in the array.
                                    List<string> nameComponents = new List<string>(parameterText.Substring(iPos + 1).Split('.'));
                                    ActionSerializationHelper.FixCase(prompObject, nameComponents);
                                    promptElem.SetAttribute("instanceComponent", string.Join(".", nameComponents.ToArray()));
                                }
                                #endregion
                            }
                            else
                            {
                                #region Add parameters if they are available
                                if (parameters == null)
                                {
                                    parameters = rules.OwnerDocument.CreateElement("parameters");
                                    promptElem.AppendChild(parameters);
                                }
                                string parameterName = ActionSerializationHelper.BaseAction.GetAttributeVariableName(deref, false, null);
                                XmlElement parmElem = rules.OwnerDocument.CreateElement("parameter");
                                parameters.AppendChild(parmElem);
                                parmElem.SetAttribute("value",
                                    ActionSerializationHelper.NormalizeParameterName(parameterName, info.Model, usedVariables));
                                #endregion
                            }
                        }

                        // The after-prompt service is added for each data-provider document with
                        // the called object's name, which stays null for a prompt without
                        // parameters.
                        PatternInstanceElement panelElement = LayoutReferenceHelper.GetPanelElement(element);
                        foreach (XmlDocument infoFile in dataProviderInfoList)
                        {
                            DataProviderSpecFileHelper.AddAfterPromptService(infoFile, "AfterPrompt",
                                                                             promptElem, promptObjectName, panelElement, usedVariables);
                        }
                    }
                }
            }
        }
    }
}
