/*
 * Instruments a GXObject model for debugging, coverage or performance runs by adding variables,
 * rewriting rule conditions and splicing extra source code lines into the object.
 * AddDebugSpecification is the only public entry point, and it fixes the order of the steps. It
 * declares the debug variables, adds shadow variables in Regular mode, optionally wraps rule
 * conditions, then inserts Gxlinenro, Gxcmdkey and 'Do GxDebug' lines before each debuggable
 * rule-class line. Last, it appends the GxDebug subroutine that builds a tagged, base64-encoded
 * message and sends it through the Gxdebug object. Later steps look variables up by the exact
 * quoted names created earlier.
 */
using System;
using CaldaTro.Debugx.ObjectModel;
using System.Collections.Generic;
using CaldaTro.Debugx.ObjectModel.Rules;
namespace CaldaTro.Debugx.Specifier
{
    public class GXDebugSpecifier
    {
        /// <summary>
        /// Prefix of the per-attribute auxiliary variables. CreateAuxVariableForAttributes builds
        /// each name from a quote, this prefix, the attribute number and a closing quote, so
        /// attribute 7 gives GXD_7 wrapped in quotes. IsVarForAtt tests variable names against the
        /// same prefix.
        /// </summary>
        private const string headerVarForAtt = "GXD_";
        /// <summary>
        /// Prefix used inside the OV_ shadow names of vector and matrix variables: variable 'Arr'
        /// gets the shadow 'OV_GXV_Arr'. AddGxDebugSubroutine rebuilds the same pattern to look
        /// each shadow up, so both places must build identical names.
        /// </summary>
        private const string headerVarForMatrix = "GXV_";

        /// <summary>
        /// TCP port written into the generated subroutine as Gxdebug.Port. It is static and is
        /// overwritten at the start of every AddDebugSpecification call, before
        /// AddGxDebugSubroutine reads it. The generated code therefore carries the port from the
        /// options of the call that produced it.
        /// </summary>
        private static int m_port = 30100;

        /// <summary>
        /// Empty constructor; every member of the class is static, so no instance state is
        /// involved.
        /// </summary>
        public GXDebugSpecifier()
        {
        }

        public static void AddDebugSpecification(GXObject @object, SpecifierOptions options)
        {
            // Stored before anything is generated so that AddGxDebugSubroutine, run at the end of
            // this call, writes this port into Gxdebug.Port.
            m_port = options.TcpPort;
            CreateDebugVariables(@object, options);
            if (options.Mode == SpecifierMode.Regular)
            {
                // Shadows are created before the attribute aux variables, so the enumeration of
                // Variables inside CreateAuxVarForMatrix sees only the variables that exist at
                // that point.
                CreateAuxVarForMatrix(@object);
                CreateAuxVariableForAttributes(@object);
            }
            if (options.DebugRules)
            {
                PatchRuleConditions(@object);
            }
            AddSourceCodeDebugInfo(@object, options);
            AddGxDebugSubroutine(@object, options);
        }

        private static void CreateDebugVariables(GXObject @object, SpecifierOptions options)
        {
            // GXDID holds the session id. Numeric(12,10) matches the str(GXDID, 12, 10) used when
            // the id is written into the message. The generated subroutine fills it with 1 or a
            // random value the first time GxDebug runs while it is still 0.
            GXVariable debugVar = new GXVariable(@object);
            debugVar.Name = "'GXDID'";
            debugVar.RealName = debugVar.Name;
            debugVar.DataType = new GXDataType(GXDataTypes.Numeric, 12, 10);
            debugVar.Picture = "'9.9999999999'";
            debugVar.Description = "'SessionId'";
            @object.Variables.Add(debugVar.Name, debugVar);

            // Gxpgmname receives @object.ObjectId at the top of every GxDebug call and frames the
            // message as its opening and closing tag.
            debugVar = new GXVariable(@object);
            debugVar.Name = "'Gxpgmname'";
            debugVar.RealName = debugVar.Name;
            debugVar.DataType = new GXDataType(GXDataTypes.VarChar, 50);
            debugVar.Picture = "''";
            debugVar.Description = "'GXPGMNAME'";
            @object.Variables.Add(debugVar.Name, debugVar);

            // DGXRespString holds the trimmed reply from the debugger. In Regular mode the GxDebug
            // loop keeps rebuilding and resending the message until this value equals '1'.
            debugVar = new GXVariable(@object);
            debugVar.Name = "'DGXRespString'";
            debugVar.RealName = debugVar.Name;
            debugVar.DataType = new GXDataType(GXDataTypes.VarChar, 9999);
            debugVar.Picture = "''";
            debugVar.Description = "'DGXRespString'";
            @object.Variables.Add(debugVar.Name, debugVar);
            
            // DGXResponse is an object reference whose RealName is 'xmlreader'. The subroutine
            // calls openfromstring, setdocencoding, read and close on it to handle replies other
            // than '1'.
            debugVar = new GXVariable(@object);
            debugVar.Name = "'DGXResponse'";
            debugVar.RealName = "'xmlreader'";
            debugVar.DataType = new GXDataType(GXDataTypes.ObjectReference);
            debugVar.DataType.IsObject = true;
            debugVar.Picture = "''";
            debugVar.Description = "'DGXResponse'";
            @object.Variables.Add(debugVar.Name, debugVar);

            // Gxmessage accumulates the whole tagged payload. It is then escaped and
            // base64-encoded in place, and finally sent as a header value.
            debugVar = new GXVariable(@object);
            debugVar.Name = "'Gxmessage'";
            debugVar.RealName = debugVar.Name;
            debugVar.DataType = new GXDataType(GXDataTypes.VarChar, 9999);
            debugVar.Picture = "''";
            debugVar.Description = "'GXmessage'";
            @object.Variables.Add(debugVar.Name, debugVar);

            // Gxlinenro and Gxcmdkey are set just before each inserted 'Do GxDebug' line, and
            // their values are copied into the GXLINENRO and GXCMDKEY tags of the message.
            debugVar = new GXVariable(@object);
            debugVar.Name = "'Gxlinenro'";
            debugVar.RealName = debugVar.Name;
            debugVar.DataType = new GXDataType(GXDataTypes.VarChar, 10);
            debugVar.Picture = "''";
            debugVar.Description = "'GXLineNro'";
            @object.Variables.Add(debugVar.Name, debugVar);

            debugVar = new GXVariable(@object);
            debugVar.Name = "'Gxcmdkey'";
            debugVar.RealName = debugVar.Name;
            debugVar.DataType = new GXDataType(GXDataTypes.VarChar, 10);
            debugVar.Picture = "''";
            debugVar.Description = "'Gxcmdkey'";
            @object.Variables.Add(debugVar.Name, debugVar);

            // The send block of the subroutine runs only while Gxnodebug is 0. GxDebug sets it to
            // Gxdebug.Errcode after each send, so a single failed send turns off all later calls
            // for the rest of that run.
            debugVar = new GXVariable(@object);
            debugVar.Name = "'Gxnodebug'";
            debugVar.RealName = debugVar.Name;
            debugVar.DataType = new GXDataType(GXDataTypes.Numeric, 1, 0);
            debugVar.Picture = "'9'";
            debugVar.Description = "'GXNoDebug'";
            @object.Variables.Add(debugVar.Name, debugVar);

            // Gxdebug is the object whose Host, Port and Timeout are set and which receives the
            // message through addheader and execute. Its Errcode, Errdescription and tostring are
            // read back afterwards.
            debugVar = new GXVariable(@object);
            debugVar.Name = "'Gxdebug'";
            debugVar.RealName = debugVar.Name;
            debugVar.DataType = new GXDataType(GXDataTypes.Collection);
            debugVar.DataType.IsObject = true;
            debugVar.Picture = "''";
            debugVar.Description = "'GXdebug'";
            @object.Variables.Add(debugVar.Name, debugVar);

            // Only variables required for regular mode operation.
            if (options.Mode == SpecifierMode.Regular)
            {
                // GXPBLVL selects which level's attributes are written, for object types outside
                // the transaction, panel, data provider and procedure group. The subroutine resets
                // it to 0 after each level.
                debugVar = new GXVariable(@object);
                debugVar.Name = "'GXPBLVL'";
                debugVar.RealName = debugVar.Name;
                debugVar.DataType = new GXDataType(GXDataTypes.Numeric, 4, 0);
                debugVar.Picture = "'ZZZ9'";
                debugVar.Description = "'Public Level'";
                @object.Variables.Add(debugVar.Name, debugVar);

                debugVar = new GXVariable(@object);
                debugVar.Name = "'Gxd_att'";
                debugVar.RealName = debugVar.Name;
                debugVar.DataType = new GXDataType(GXDataTypes.Numeric, 1, 0);
                debugVar.Picture = "'9'";
                debugVar.Description = "'gxd att'";
                @object.Variables.Add(debugVar.Name, debugVar);

                // Gxd_x and Gxd_y are the row and column counters of the generated loops that
                // compare each array element with its OV_ shadow.
                debugVar = new GXVariable(@object);
                debugVar.Name = "'Gxd_x'";
                debugVar.RealName = debugVar.Name;
                debugVar.DataType = new GXDataType(GXDataTypes.Numeric, 4, 0);
                debugVar.Picture = "'ZZZ9'";
                debugVar.Description = "'gxd x'";
                @object.Variables.Add(debugVar.Name, debugVar);

                debugVar = new GXVariable(@object);
                debugVar.Name = "'Gxd_y'";
                debugVar.RealName = debugVar.Name;
                debugVar.DataType = new GXDataType(GXDataTypes.Numeric, 4, 0);
                debugVar.Picture = "'ZZZ9'";
                debugVar.Description = "'gxd y'";
                @object.Variables.Add(debugVar.Name, debugVar);

                // DGXRULE is written into the DGXRULE tag of each Regular-mode message and reset
                // to '0' at the end of every GxDebug call.
                debugVar = new GXVariable(@object);
                debugVar.Name = "'DGXRULE'";
                debugVar.RealName = debugVar.Name;
                debugVar.DataType = new GXDataType(GXDataTypes.VarChar, 10);
                debugVar.Picture = "''";
                debugVar.Description = "'DGXRULE'";
                @object.Variables.Add(debugVar.Name, debugVar);

                // Gxspcver receives DateTime.UtcNow.Ticks at generation time, so each regeneration
                // of the object carries a different value. Gxpbspcver is tested and set so that
                // this value goes out only while Gxpbspcver is 0.
                debugVar = new GXVariable(@object);
                debugVar.Name = "'Gxspcver'";
                debugVar.RealName = debugVar.Name;
                debugVar.DataType = new GXDataType(GXDataTypes.VarChar, 20);
                debugVar.Picture = "''";
                debugVar.Description = "'Gxspcver'";
                @object.Variables.Add(debugVar.Name, debugVar);

                debugVar = new GXVariable(@object);
                debugVar.Name = "'Gxpbspcver'";
                debugVar.RealName = debugVar.Name;
                debugVar.DataType = new GXDataType(GXDataTypes.Numeric, 4, 0);
                debugVar.Picture = "'ZZZ9'";
                debugVar.Description = "'Public Spec Version'";
                @object.Variables.Add(debugVar.Name, debugVar);
            }
        }

        /// <summary>
        /// Adds one variable per attribute, copying its DataType and Picture, so an attribute
        /// numbered 12 gets a variable named GXD_12 wrapped in quotes. The names are distinct only
        /// as far as the attribute numbers are distinct.
        /// </summary>
        private static void CreateAuxVariableForAttributes(GXObject @object)
        {
            GXVariable variable;

            foreach (GXAttribute attribute in @object.Attributes.Values)
            {
                variable = new GXVariable(@object);
                variable.DataType = attribute.DataType;
                variable.Description = "'Aux variable for " + attribute.Name + " attribute'";
                variable.Name = "'" + headerVarForAtt + attribute.Number.ToString() + "'";
                variable.Picture = attribute.Picture;
                variable.RealName = variable.Name;
                @object.Variables.Add(variable.Name, variable);
            }
        }

        /// <summary>
        /// Gives every vector or matrix variable an OV_GXV_ shadow with the same DataType, Picture
        /// and Dimensions. After sending, the generated subroutine copies each changed element into
        /// its shadow, so later calls send only the elements that differ. Names are unwrapped with
        /// Substring(1, Length - 2), which drops the surrounding quotes: 'Arr' becomes Arr, and the
        /// shadow is 'OV_GXV_Arr'.
        /// </summary>
        private static void CreateAuxVarForMatrix(GXObject @object)
        {
            GXVariable variable;
            // Capacity is the current variable count, which is the most shadows this pass can
            // create.
            List<GXVariable> aux = new List<GXVariable>(@object.Variables.Count);

            foreach (GXVariable var in @object.Variables.Values)
            {
                if (var.isMatrix() || var.isVector())
                {
                    variable = new GXVariable(@object);
                    variable.DataType = var.DataType;
                    variable.Description = "'Aux variable for " + var.Name.Substring(1, var.Name.Length - 2) + " vector'";
                    variable.Name = "'OV_" + headerVarForMatrix + var.Name.Substring(1, var.Name.Length - 2) + "'";
                    variable.Picture = var.Picture;
                    variable.Dimensions = var.Dimensions;
                    variable.RealName = "'OV_" + headerVarForMatrix + var.Name.Substring(1, var.Name.Length - 2) + "'";
                    aux.Add(variable);
                }
            }

            // Only can add to @object.Variables after foreach
            foreach (GXVariable var in aux)
            {
                @object.Variables.Add(var.Name, var);
            }
        }

        /// <summary>
        /// Chooses the rewrite by generator: the four Visual Basic generators, the two FoxPro
        /// generators, or Java, JavaWeb, CSharpWin and CSharpWeb. Any other generator, Ruby
        /// included, leaves rule conditions untouched.
        /// </summary>
        private static void PatchRuleConditions(GXObject @object)
        {
            if ((@object.Generator == GXGenerator.VisualBasic) || (@object.Generator == GXGenerator.VisualBasicCS) ||
                (@object.Generator == GXGenerator.VisualBasicWeb) || (@object.Generator == GXGenerator.VisualBasicWebCS))
            {
                PatchVisualBasicRuleConditions(@object);
            }
            else if ((@object.Generator == GXGenerator.VisualFoxPro) || (@object.Generator == GXGenerator.VisualFoxProCS))
            {
                PatchFoxProRuleConditions(@object);
            }
            else if ((@object.Generator == GXGenerator.Java) || (@object.Generator == GXGenerator.JavaWeb) || (@object.Generator == GXGenerator.CSharpWin) || (@object.Generator == GXGenerator.CSharpWeb))
            {
                PatchJavaAndCSharpRuleConditions(@object);
            }
        }
        /// <summary>
        /// Each rule collected by GenerateDebugRuleList is rewritten. A rule without a condition
        /// gets udf('1'='1', 'T&lt;key&gt;'). A rule with condition C becomes udf('1'='1',
        /// '&lt;key&gt;') AND (C AND udf(('1'='1') AND (C AND '1'='1'), 'T&lt;key&gt;')). The plain
        /// key tags the call placed before C, and the T-prefixed key tags the call placed after it.
        /// For example, key 301 yields the tags 301 and T301.
        /// </summary>
        private static void PatchVisualBasicRuleConditions(GXObject @object)
        {
            Dictionary<int, GXRule> rules = new Dictionary<int, GXRule>();

            GenerateDebugRuleList(@object, rules);

            foreach (int ruleOrder in rules.Keys)
            {
                GXRule rule = rules[ruleOrder];
                GXExpression ruleCondition = rule.Condition;

                if (ruleCondition == null)
                {
                    // The constant comparison '1'='1' fills the first udf argument when there is
                    // no condition to pass.
                    GXFunctionExpression udfExpression = new GXFunctionExpression("udf");
                    udfExpression.Arguments.Add(new GXBinaryOperationExpression(new GXPrimitiveExpression("'1'"), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'1'")));
                    udfExpression.Arguments.Add(new GXPrimitiveExpression("'''T" + ruleOrder.ToString() + "'''"));
                    ruleCondition = udfExpression;
                }
                else
                {
                    GXFunctionExpression udfExpressionAnd = new GXFunctionExpression("udf");
                    udfExpressionAnd.Arguments.Add(new GXBinaryOperationExpression(new GXPrimitiveExpression("'1'"), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'1'")));
                    udfExpressionAnd.Arguments.Add(new GXPrimitiveExpression("'''" + ruleOrder.ToString() + "'''"));

                    GXFunctionExpression udfExpression = new GXFunctionExpression("udf");
                    udfExpression.Arguments.Add(new GXBinaryOperationExpression(
                                                    new GXBinaryOperationExpression(new GXPrimitiveExpression("'1'"), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'1'")),
                                                    GXBinaryOperator.AND,
                                                    new GXBinaryOperationExpression(ruleCondition, GXBinaryOperator.AND, new GXBinaryOperationExpression(new GXPrimitiveExpression("'1'"), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'1'")))));
                    udfExpression.Arguments.Add(new GXPrimitiveExpression("'''T" + ruleOrder.ToString() + "'''"));

                    // The original condition node appears both here and inside the second udf
                    // argument, so the new tree holds two references to one object.
                    ruleCondition = new GXBinaryOperationExpression(udfExpressionAnd, GXBinaryOperator.AND,
                                                                    new GXBinaryOperationExpression(ruleCondition, GXBinaryOperator.AND, udfExpression));
                }

                rule.Condition = ruleCondition;
            }
        }

        /// <summary>
        /// Uses the same shape as the Visual Basic rewrite, but THISFORM.udf takes only the tag and
        /// its result is compared with '1'. With no condition the result is
        /// THISFORM.udf('T&lt;key&gt;') = '1'. With condition C it is THISFORM.udf('&lt;key&gt;') =
        /// '1' AND (C AND THISFORM.udf('T&lt;key&gt;') = '1').
        /// </summary>
        private static void PatchFoxProRuleConditions(GXObject @object)
        {
            Dictionary<int, GXRule> rules = new Dictionary<int, GXRule>();

            GenerateDebugRuleList(@object, rules);

            foreach (int ruleOrder in rules.Keys)
            {
                GXRule rule = rules[ruleOrder];
                GXExpression ruleCondition = rule.Condition;

                if (ruleCondition == null)
                {
                    ruleCondition = new GXBinaryOperationExpression(new GXFunctionExpression("THISFORM.udf", new GXPrimitiveExpression("'''T" + ruleOrder.ToString() + "'''")), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'1'"));
                }
                else
                {
                    GXBinaryOperationExpression leftExpression = new GXBinaryOperationExpression(new GXFunctionExpression("THISFORM.udf", new GXPrimitiveExpression("'''" + ruleOrder.ToString() + "'''")), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'1'"));
                    GXBinaryOperationExpression rightExpression = new GXBinaryOperationExpression(new GXFunctionExpression("THISFORM.udf", new GXPrimitiveExpression("'''T" + ruleOrder.ToString() + "'''")), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'1'"));
                    ruleCondition = new GXBinaryOperationExpression(leftExpression, GXBinaryOperator.AND, new GXBinaryOperationExpression(ruleCondition, GXBinaryOperator.AND, rightExpression));
                }

                rule.Condition = ruleCondition;
            }
        }

        /// <summary>
        /// Uses plain udf with the FoxPro structure. With no condition the result is
        /// udf('T&lt;key&gt;') = '1'. With condition C it is udf('&lt;key&gt;') = '1' AND (C AND
        /// udf('T&lt;key&gt;') = '1').
        /// </summary>
        private static void PatchJavaAndCSharpRuleConditions(GXObject @object)
        {
            Dictionary<int, GXRule> rules = new Dictionary<int, GXRule>();

            GenerateDebugRuleList(@object, rules);

            foreach (int ruleOrder in rules.Keys)
            {
                GXRule rule = rules[ruleOrder];
                GXExpression ruleCondition = rule.Condition;

                if (ruleCondition == null)
                {
                    ruleCondition = new GXBinaryOperationExpression(new GXFunctionExpression("udf", new GXPrimitiveExpression("'''T" + ruleOrder.ToString() + "'''")), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'1'"));
                }
                else
                {
                    GXBinaryOperationExpression leftExpression = new GXBinaryOperationExpression(new GXFunctionExpression("udf", new GXPrimitiveExpression("'''" + ruleOrder.ToString() + "'''")), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'1'"));
                    GXBinaryOperationExpression rightExpression = new GXBinaryOperationExpression(new GXFunctionExpression("udf", new GXPrimitiveExpression("'''T" + ruleOrder.ToString() + "'''")), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'1'"));
                    ruleCondition = new GXBinaryOperationExpression(leftExpression, GXBinaryOperator.AND, new GXBinaryOperationExpression(ruleCondition, GXBinaryOperator.AND, rightExpression));
                }

                rule.Condition = ruleCondition;
            }
        }

        /// <summary>
        /// Fills rules with the rules to instrument, keyed by a debug order number. Each group of
        /// compacted assignment rules takes keys from its key rule's Order times 100 plus a 1-based
        /// position, so a key rule with Order 3 and two members yields 301 and 302. Message, error
        /// and call rules keep their own Order as key. Dictionary.Add throws on a repeated key, so
        /// all these numbers must be distinct across both kinds.
        /// </summary>
        private static void GenerateDebugRuleList(GXObject @object, Dictionary<int, GXRule> rules)
        {
            Dictionary<GXAssignRule, List<GXAssignRule>> assignRulesByEvents = new Dictionary<GXAssignRule, List<GXAssignRule>>();

            GenerateCompactAssignRuleList(@object, assignRulesByEvents);

            foreach (GXAssignRule assignRule in assignRulesByEvents.Keys)
            {
                List<GXAssignRule> compactedAssignRule = assignRulesByEvents[assignRule];
                int i = 0;

                foreach (GXAssignRule ar in compactedAssignRule)
                {
                    // ++i runs before the add, so the first entry of each list, which is the key
                    // rule itself, gets suffix 1.
                    rules.Add(assignRule.Order * 100 + (++i), ar);
                }
            }

            // Rules other than assignment, message, error and call rules never enter the
            // dictionary and keep their conditions.
            foreach (GXRule rule in @object.Rules)
            {
                if ((rule is GXMessageRule) || (rule is GXErrorRule) || (rule is GXCallRule))
                {
                    rules.Add(rule.Order, rule);
                }
            }
        }

        /// <summary>
        /// Compact many single assignment rules in one compact assignment rule, if they have an identical event structure (only one event or none).
        /// </summary>
        /// <param name="assignRulesByEvents">Dictionary with compacted assignment rules (1st item), and assignment rules under key assignment rule (2nd item)</param>
        private static void GenerateCompactAssignRuleList(GXObject @object, Dictionary<GXAssignRule, List<GXAssignRule>> assignRulesByEvents)
        {
            // Assignment rules are first bucketed by their target: by Variable when it is set,
            // otherwise by Attribute. An assignment rule with neither target lands in no bucket
            // and is not instrumented.
            Dictionary<GXVariable, List<GXAssignRule>> assignRulesByVariable = new Dictionary<GXVariable, List<GXAssignRule>>();
            Dictionary<GXAttribute, List<GXAssignRule>> assignRulesByAttribute = new Dictionary<GXAttribute, List<GXAssignRule>>();

            foreach (GXRule rule in @object.Rules)
            {
                GXAssignRule assignRule = rule as GXAssignRule;

                if (assignRule != null)
                {
                    if (assignRule.Variable != null)
                    {
                        if (!assignRulesByVariable.ContainsKey(assignRule.Variable))
                        {
                            assignRulesByVariable.Add(assignRule.Variable, new List<GXAssignRule>());
                        }

                        assignRulesByVariable[assignRule.Variable].Add(assignRule);
                    }
                    else if (assignRule.Attribute != null)
                    {
                        if (!assignRulesByAttribute.ContainsKey(assignRule.Attribute))
                        {
                            assignRulesByAttribute.Add(assignRule.Attribute, new List<GXAssignRule>());
                        }

                        assignRulesByAttribute[assignRule.Attribute].Add(assignRule);
                    }
                }
            }

            // Variable buckets come before attribute buckets. Within a bucket, rules keep their
            // @object.Rules order, which decides which rule becomes the key of a group.
            List<List<GXAssignRule>> rulesByVariableOrAttribute = new List<List<GXAssignRule>>();

            foreach (GXVariable variable in assignRulesByVariable.Keys)
            {
                rulesByVariableOrAttribute.Add(assignRulesByVariable[variable]);
            }

            foreach (GXAttribute attribute in assignRulesByAttribute.Keys)
            {
                rulesByVariableOrAttribute.Add(assignRulesByAttribute[attribute]);
            }

            // Holds the rules already placed in a group, so each rule joins at most one group.
            List<GXAssignRule> alreadyCompacted = new List<GXAssignRule>();

            foreach (List<GXAssignRule> listA in rulesByVariableOrAttribute)
            {
                for (int i = 0; i < listA.Count; ++i)
                {
                    if (!alreadyCompacted.Contains(listA[i]))
                    {
                        for (int j = i + 1; j < listA.Count; ++j)
                        {
                            if (!alreadyCompacted.Contains(listA[j]))
                            {
                                // Two rules with the same target are grouped when neither has
                                // events, or when both have events and their first events compare
                                // equal with ==. Events after the first are not compared. Example:
                                // for rules A, B and C on one variable with first events E, F and
                                // E, A becomes the key of [A, C] and B is left out of the pairing.
                                if (((listA[i].Events.Count == 0) && (listA[j].Events.Count == 0)) ||
                                    ((listA[i].Events.Count > 0) && (listA[j].Events.Count > 0) && (listA[i].Events[0] == listA[j].Events[0])))
                                {
                                    // The key rule enters its own list and alreadyCompacted only
                                    // when its first partner is found. An unmatched rule is
                                    // therefore left for the singleton pass below.
                                    if (!assignRulesByEvents.ContainsKey(listA[i]))
                                    {
                                        assignRulesByEvents.Add(listA[i], new List<GXAssignRule>() { listA[i] });
                                        alreadyCompacted.Add(listA[i]);
                                    }

                                    assignRulesByEvents[listA[i]].Add(listA[j]);
                                    alreadyCompacted.Add(listA[j]);
                                }
                            }
                        }
                    }
                }
            }

            // Every assignment rule not grouped above becomes a key with a one-item list, so each
            // bucketed assignment rule ends up in exactly one list.
            foreach (List<GXAssignRule> listA in rulesByVariableOrAttribute)
            {
                foreach (GXAssignRule rule in listA)
                {
                    if (!alreadyCompacted.Contains(rule))
                    {
                        assignRulesByEvents.Add(rule, new List<GXAssignRule>() { rule });
                    }
                }
            }
        }

        private static void AddSourceCodeDebugInfo(GXObject @object, SpecifierOptions options)
        {
            GXSourceCodeHelper helper = new GXSourceCodeHelper(@object);

            // appendBefore is raised by a TransactionInitialize event in a transaction. The next
            // debug line that is a BlockOpen consumes it, receives two extra lines and clears
            // isPreStart.
            bool appendBefore = false;
            // appendAfter is raised by a Start event in a transaction, web panel or work panel, or
            // on the first line of any other object. The next debug line consumes it, which also
            // clears isObjectLevelSource.
            bool appendAfter = false;
            bool isObjectLevelSource = @object.Type == GXObject.GXObjectType.GXTransaction || @object.Type == GXObject.GXObjectType.GXWebPanel
                || @object.Type == GXObject.GXObjectType.GXWorkPanel;
            // If isPreStart and isObjectLevelSource are still true after the loop, the
            // Regular-mode tail appends a TransactionInitialize block and a Start block
            // respectively.
            bool isPreStart = isObjectLevelSource;
            bool isTransaction = @object.Type == GXObject.GXObjectType.GXTransaction;

            // The snapshot keeps indices stable while lines are inserted into the live list;
            // offset maps each snapshot index to the matching live index.
            GXSourceCodeLine[] sourceCodeLines = @object.SourceCodeLines.ToArray();

            // The debug spec is being constructed in a single pass through this list of source code lines.
            // The context is the state of the execution, which here is a sequence of source code lines 
            // within a sequence of group source code lines.
            Stack<GroupLineInfo> contextStack = new Stack<GroupLineInfo>();

            int offset = 0;

            for (int sourceCodeLineIndex = 0; sourceCodeLineIndex < sourceCodeLines.Length; sourceCodeLineIndex++)
            {
                bool foundGroup = false;
                // BlockClose lines never push a context; they are processed in the context they
                // close and pop it at the end of the iteration.
                if (sourceCodeLines[sourceCodeLineIndex].CommandType != GXSourceCodeLine.GXCommandType.BlockClose)
                {
                    // A line whose Row, GroupNumber and Column all match the top of the stack
                    // stays in that context; any difference opens a new one.
                    if ((contextStack.Count == 0) ||
                        (contextStack.Peek().row != sourceCodeLines[sourceCodeLineIndex].Row) ||
                        (contextStack.Peek().groupNumber != sourceCodeLines[sourceCodeLineIndex].GroupNumber) ||
                        (contextStack.Peek().column != sourceCodeLines[sourceCodeLineIndex].Column))
                    {
                        // Any break should be treated as new entry
                        if (sourceCodeLines[sourceCodeLineIndex].CommandType == GXSourceCodeLine.GXCommandType.BreakEnter)
                        {
                            // A BreakEnter line is handled in the enclosing context, and its own
                            // context is pushed only after the iteration. The lines inserted for
                            // the break therefore use the outer position.
                            foundGroup = true;
                        }
                        else
                        {
                            contextStack.Push(new GroupLineInfo(sourceCodeLines[sourceCodeLineIndex].Row,
                                sourceCodeLines[sourceCodeLineIndex].GroupNumber,
                                sourceCodeLines[sourceCodeLineIndex].Column));
                        }
                    }
                }

                // The stack can be empty here only when the current line is a BlockClose or
                // BreakEnter and no context remains. Row, group and column 1 then serve as the
                // default context.
                if (contextStack.Count == 0)
                    // Only reach here the first time in the loop
                    contextStack.Push(new GroupLineInfo(1, 1, 1));

                // Only Rule-class lines with a real command (not RuleStart, RuleEnd or None) and
                // no SubLineNumber are instrumented.
                bool debugRule = (sourceCodeLines[sourceCodeLineIndex].CommandType != GXSourceCodeLine.GXCommandType.RuleStart &&
                                  sourceCodeLines[sourceCodeLineIndex].CommandType != GXSourceCodeLine.GXCommandType.RuleEnd &&
                                  sourceCodeLines[sourceCodeLineIndex].CommandType != GXSourceCodeLine.GXCommandType.None &&
                                  sourceCodeLines[sourceCodeLineIndex].CommandClass == GXSourceCodeLine.GXCommandClass.Rule &&
                                  sourceCodeLines[sourceCodeLineIndex].SubLineNumber == null);

                bool isCallLine = false;
                // Outside Regular mode, a line counts as a call when any following snapshot line
                // with the same LineNumber is a Call, or has an InnerFact whose lower-cased text
                // contains either the udp or the udf marker. Such a line reports Call as its
                // Gxcmdkey. The scan stops at the first line with a different LineNumber.
                if (options.Mode != SpecifierMode.Regular)
                {
                    if (sourceCodeLines[sourceCodeLineIndex].SubLineNumber == null)
                    {
                        for (int nextIndex = sourceCodeLineIndex + 1;
                             nextIndex < sourceCodeLines.Length && sourceCodeLines[sourceCodeLineIndex].LineNumber == sourceCodeLines[nextIndex].LineNumber;
                             nextIndex++)
                        {
                            if (sourceCodeLines[nextIndex].CommandType == GXSourceCodeLine.GXCommandType.Call ||
                                sourceCodeLines[nextIndex].InnerFact.ToString().ToLower().Contains("t('udp('") ||
                                sourceCodeLines[nextIndex].InnerFact.ToString().ToLower().Contains("t('udf('"))
                            {
                                isCallLine = true;
                                break;
                            }
                        }
                    }
                }

                // The condition line directly after a RuleStart is not instrumented, and neither
                // is a BlockOpen that follows RuleStart and then RuleCondition. The length and
                // index checks keep the look-back inside the array.
                if (debugRule && sourceCodeLineIndex > 0 && sourceCodeLines.Length > 1 &&
                    sourceCodeLines[sourceCodeLineIndex].CommandType == GXSourceCodeLine.GXCommandType.RuleCondition &&
                    sourceCodeLines[sourceCodeLineIndex - 1].CommandType == GXSourceCodeLine.GXCommandType.RuleStart)
                {
                    debugRule = false;
                }

                if (debugRule && sourceCodeLineIndex > 1 && sourceCodeLines.Length > 2 &&
                    sourceCodeLines[sourceCodeLineIndex].CommandType == GXSourceCodeLine.GXCommandType.BlockOpen &&
                    sourceCodeLines[sourceCodeLineIndex - 1].CommandType == GXSourceCodeLine.GXCommandType.RuleCondition &&
                    sourceCodeLines[sourceCodeLineIndex - 2].CommandType == GXSourceCodeLine.GXCommandType.RuleStart)
                {
                    debugRule = false;
                }
                            
                // Event lines set the flags before the debug check, so if an event line itself
                // passes that check it can consume them in the same iteration.
                if (isTransaction || isObjectLevelSource)
                {
                    var ev = sourceCodeLines[sourceCodeLineIndex].Statement as GXCodeStatement.Event;
                    if ((ev != null) && ev.ObjectEvent.HasValue)
                    {
                        if (ev.ObjectEvent != null && isTransaction && ev.ObjectEvent.Value == GXObjectEvents.TransactionInitialize)
                        {
                            appendBefore = true;
                        }
                        if (isObjectLevelSource && ev.ObjectEvent.Value == GXObjectEvents.Start)
                        {
                            appendAfter = true;
                        }
                    }
                }

                if (!isObjectLevelSource && sourceCodeLineIndex == 0)
                {
                    appendAfter = true;
                }

                if (debugRule)
                {
                    // Sub-number of the inserted lines. It counts 100, 101 and 102, and also 103
                    // and 104 when the extra INITIALIZE lines are added; all of them share the
                    // original LineNumber.
                    int nroLine = 100;

                    GXCodeStatement auxStatement = helper.AssignVariable(@object.Variables["'Gxlinenro'"], 
                        new GXPrimitiveExpression("'''" + sourceCodeLines[sourceCodeLineIndex].LineNumber + "'''"));
                    // Consuming appendAfter clears isObjectLevelSource, so the Start block at the
                    // end is no longer appended once a debug line has followed a Start event.
                    if (appendAfter)
                    {
                        appendAfter = false;
                        isObjectLevelSource = false;
                    }

                    // Every inserted line takes Column, Row and GroupNumber from the current
                    // context, not from the original line.
                    GroupLineInfo current = contextStack.Peek();
                    GXSourceCodeLine auxLine = helper.SourceCodeLine(@object, current.column, current.row, 
                        current.groupNumber, sourceCodeLines[sourceCodeLineIndex].LineNumber, nroLine++, auxStatement);
                    @object.SourceCodeLines.Insert(sourceCodeLineIndex + offset++, auxLine);

                    // Gxcmdkey carries the numeric value of the command type enum, or the value of
                    // Call for lines found by the call scan. Changing the enum's values therefore
                    // changes what the debugger receives.
                    int commandKey = isCallLine ? (int)GXSourceCodeLine.GXCommandType.Call : (int)sourceCodeLines[sourceCodeLineIndex].CommandType;
                    auxStatement = helper.AssignVariable(@object.Variables["'Gxcmdkey'"], new GXPrimitiveExpression("'''" + commandKey + "'''"));
                    auxLine = helper.SourceCodeLine(@object, current.column, current.row, current.groupNumber,
                        sourceCodeLines[sourceCodeLineIndex].LineNumber, nroLine++, auxStatement);
                    @object.SourceCodeLines.Insert(sourceCodeLineIndex + offset++, auxLine);

                    auxStatement = helper.Do("GxDebug");
                    auxLine = helper.SourceCodeLine(@object, current.column, current.row, current.groupNumber,
                        sourceCodeLines[sourceCodeLineIndex].LineNumber, nroLine++, auxStatement);
                    @object.SourceCodeLines.Insert(sourceCodeLineIndex + offset++, auxLine);

                    // Only a BlockOpen debug line can consume appendBefore. Clearing isPreStart
                    // afterwards stops the TransactionInitialize block from being appended at the
                    // end.
                    if (appendBefore && (sourceCodeLines[sourceCodeLineIndex].CommandType == GXSourceCodeLine.GXCommandType.BlockOpen))
                    {
                        // Force a 'start' for ended and started debuggers in INITIALIZE
                        auxStatement = helper.AssignVariable(@object.Variables["'Gxcmdkey'"], new GXPrimitiveExpression("'''" + 990 + "'''"));
                        auxLine = helper.SourceCodeLine(@object, current.column, current.row, current.groupNumber, 
                            sourceCodeLines[sourceCodeLineIndex].LineNumber, nroLine++, auxStatement);
                        @object.SourceCodeLines.Insert(sourceCodeLineIndex + offset++, auxLine);

                        auxStatement = helper.Do("GxDebug");
                        auxLine = helper.SourceCodeLine(@object, current.column, current.row, current.groupNumber,
                            sourceCodeLines[sourceCodeLineIndex].LineNumber, nroLine++, auxStatement);
                        @object.SourceCodeLines.Insert(sourceCodeLineIndex + offset++, auxLine);

                        appendBefore = false;
                        isPreStart = false;
                    }
                }

                // Pop never meets an empty stack, because the default context above is pushed
                // whenever the stack would otherwise be empty at this point.
                if (sourceCodeLines[sourceCodeLineIndex].CommandType == GXSourceCodeLine.GXCommandType.BlockClose)
                    contextStack.Pop();

                if (foundGroup)
                {
                    contextStack.Push(new GroupLineInfo(sourceCodeLines[sourceCodeLineIndex].Row,
                        sourceCodeLines[sourceCodeLineIndex].GroupNumber,
                        sourceCodeLines[sourceCodeLineIndex].Column));
                }
            }

            // The tail blocks are numbered from the last live line's LineNumber plus one. If that
            // number is 57, the event line gets 58, the assignment 59, Do GxDebug 60 and EndEvent
            // 61. The lines go into the last source code group, so at least one group must exist.
            if (options.Mode == SpecifierMode.Regular)
            {
                if (isPreStart)
                {
                    GXSourceCodeGroup lastBlock = @object.SourceCodeGroups[@object.SourceCodeGroups.Count - 1];
                    int culminatorNumber = 0;
                    if (@object.SourceCodeLines.Count > 0)
                    {
                        GXSourceCodeLine codeLine = @object.SourceCodeLines[@object.SourceCodeLines.Count - 1];
                        culminatorNumber = codeLine.LineNumber;
                    }

                    culminatorNumber++;
                    GXCodeStatement auxStatement = helper.Event(GXObjectEvents.TransactionInitialize);
                    // This overload of SourceCodeLine takes the group itself rather than column,
                    // row and group numbers, placing the line in lastBlock.
                    GXSourceCodeLine auxLine = helper.SourceCodeLine(@object, lastBlock, culminatorNumber++, auxStatement);
                    @object.SourceCodeLines.Add(auxLine);

                    auxStatement = helper.AssignVariable(@object.Variables["'Gxcmdkey'"],
                        new GXPrimitiveExpression("'''" + 990 + "'''"));
                    auxLine = helper.SourceCodeLine(@object, lastBlock, culminatorNumber++, auxStatement);
                    @object.SourceCodeLines.Add(auxLine);

                    auxStatement = helper.Do("GxDebug");
                    auxLine = helper.SourceCodeLine(@object, lastBlock, culminatorNumber++, auxStatement);
                    @object.SourceCodeLines.Add(auxLine);

                    auxStatement = helper.EndEvent();
                    auxLine = helper.SourceCodeLine(@object, lastBlock, culminatorNumber++, auxStatement);
                    @object.SourceCodeLines.Add(auxLine);
                }

                // Evaluated after the TransactionInitialize block is added, so when both blocks
                // are added the Start block's numbering continues after that block's EndEvent
                // line.
                if (isObjectLevelSource)
                {
                    GXSourceCodeGroup lastBlock = @object.SourceCodeGroups[@object.SourceCodeGroups.Count - 1];
                    int culminatorNumber = 0;
                    if (@object.SourceCodeLines.Count > 0)
                    {
                        GXSourceCodeLine codeLine = @object.SourceCodeLines[@object.SourceCodeLines.Count - 1];
                        culminatorNumber = codeLine.LineNumber;
                    }

                    culminatorNumber++;
                    GXCodeStatement auxStatement = helper.Event(GXObjectEvents.Start);
                    GXSourceCodeLine auxLine = helper.SourceCodeLine(@object, lastBlock, culminatorNumber++, auxStatement);
                    @object.SourceCodeLines.Add(auxLine);

                    auxStatement = helper.AssignVariable(@object.Variables["'Gxcmdkey'"],
                        new GXPrimitiveExpression("'''" + 991 + "'''"));
                    auxLine = helper.SourceCodeLine(@object, lastBlock, culminatorNumber++, auxStatement);
                    @object.SourceCodeLines.Add(auxLine);

                    auxStatement = helper.Do("GxDebug");
                    auxLine = helper.SourceCodeLine(@object, lastBlock, culminatorNumber++, auxStatement);
                    @object.SourceCodeLines.Add(auxLine);

                    auxStatement = helper.EndEvent();
                    auxLine = helper.SourceCodeLine(@object, lastBlock, culminatorNumber++, auxStatement);
                    @object.SourceCodeLines.Add(auxLine);
                }
            }
        }

        /// <summary>
        /// Appends the GxDebug subroutine that every inserted 'Do GxDebug' calls. Its lines go at
        /// the end of the last source code group, numbered from the last line's LineNumber plus one
        /// through DebugSubroutineUtil. Nothing is added when the object has no groups. The If,
        /// DoWhile, EndIf and EndDo lines must stay balanced across the mode-dependent branches;
        /// the Regular-only DoWhile is closed by the Regular-only EndDo near the end.
        /// </summary>
        private static void AddGxDebugSubroutine(GXObject @object, SpecifierOptions options)
        {
            if (@object.SourceCodeGroups.Count == 0)
                return;
            GXSourceCodeGroup lastBlock = @object.SourceCodeGroups[@object.SourceCodeGroups.Count - 1];
            int culminatorNumber = 0;
            if (@object.SourceCodeLines.Count > 0)
            {
                GXSourceCodeLine codeLine = @object.SourceCodeLines[@object.SourceCodeLines.Count - 1];
                culminatorNumber = codeLine.LineNumber;
            }

            GXSourceCodeHelper helper = new GXSourceCodeHelper(@object);
            DebugSubroutineUtil subUtil = new DebugSubroutineUtil(@object, lastBlock, culminatorNumber);

            // Gxpgmname is refreshed on each call with the ObjectId known at generation time.
            subUtil.AddLine(helper.Sub("GxDebug"));
            subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxpgmname'"], 
                new GXPrimitiveExpression("'''" + @object.ObjectId + "'''")));
            // Ticks are read once during generation, so the literal is fixed in the generated code
            // and changes only when the object is generated again.
            if (options.Mode == SpecifierMode.Regular)
            {
                // The unique Object Source Code Version  
                subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxspcver'"],
                    new GXPrimitiveExpression("'''" + DateTime.UtcNow.Ticks + "'''")
                    ));
            }

            // The session id is chosen once, because this block runs only while GXDID is still 0.
            // Regular-mode transactions and web panels use the constant 1. Everything else seeds
            // the random generator from systime and takes a random value.
            subUtil.AddLine(helper.If(new GXBinaryOperationExpression(new GXVariableExpression(@object.Variables["'GXDID'"]), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'0'"))));

            if ((options.Mode == SpecifierMode.Regular) &&
                ((@object.Type == GXObject.GXObjectType.GXTransaction) || (@object.Type == GXObject.GXObjectType.GXWebPanel)))
            {
                subUtil.AddLine(helper.AssignVariable(@object.Variables["'GXDID'"], new GXPrimitiveExpression("'1'")));
            }
            else
            {
                subUtil.AddLine(helper.AssignVariable(@object.Variables["'GXDID'"], new GXFunctionExpression("rseed", new GXFunctionExpression("int", new GXFunctionExpression("val", new GXFunctionExpression("systime"))))));
                subUtil.AddLine(helper.AssignVariable(@object.Variables["'GXDID'"], new GXFunctionExpression("random")));
            }

            subUtil.AddLine(helper.EndIf());

            // Everything up to the matching EndIf near the end runs only while Gxnodebug is 0. A
            // non-zero Errcode from an earlier send disables debugging for the rest of the run.
            subUtil.AddLine(helper.If(new GXBinaryOperationExpression(new GXVariableExpression(@object.Variables["'Gxnodebug'"]), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'0'"))));

            // Clearing the reply first makes the Regular-mode loop condition true on entry.
            subUtil.AddLine(helper.AssignVariable(@object.Variables["'DGXRespString'"], new GXPrimitiveExpression("''''''")));

            if (options.Mode == SpecifierMode.Regular)
            {
                // In Regular mode the message is rebuilt and resent until the debugger answers '1'
                // or a send fails. While the console replies with anything else, the program keeps
                // looping here.
                subUtil.AddLine(helper.DoWhile(new GXBinaryOperationExpression(
                    new GXBinaryOperationExpression(
                        new GXVariableExpression(@object.Variables["'Gxnodebug'"]), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'0'")),
                    GXBinaryOperator.AND,
                    new GXBinaryOperationExpression(
                        new GXVariableExpression(@object.Variables["'DGXRespString'"]), GXBinaryOperator.NOT_EQUAL, new GXPrimitiveExpression("'''1'''")))));
            }

            // The payload is a sequence of |NAME&value|/NAME& tags, opened by |<program>& and
            // closed later by |/<program>&88&.
            subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"], new GXStringExpression(new GXPrimitiveExpression("'''|'''"), GXBinaryOperator.ADDITION, new GXVariableExpression(@object.Variables["'Gxpgmname'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''&'''"))));
            // With Gxlinenro holding 42, this line appends |GXLINENRO&42|/GXLINENRO& to the
            // message.
            subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                new GXStringExpression(
                    new GXVariableExpression(@object.Variables["'Gxmessage'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''|GXLINENRO&'''"), GXBinaryOperator.ADDITION, new GXVariableExpression(@object.Variables["'Gxlinenro'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''|/GXLINENRO&'''"))));

            // GXDID is formatted with str(GXDID, 12, 10), matching the variable's Numeric(12,10)
            // declaration.
            subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                new GXStringExpression(
                    new GXVariableExpression(@object.Variables["'Gxmessage'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''|GXDID&'''"), GXBinaryOperator.ADDITION, new GXFunctionExpression("str", new GXVariableExpression(@object.Variables["'GXDID'"]), new GXPrimitiveExpression("'12'"), new GXPrimitiveExpression("'10'")), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''|/GXDID&'''"))));

            subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                new GXStringExpression(
                    new GXVariableExpression(@object.Variables["'Gxmessage'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''|GXCMDKEY&'''"), GXBinaryOperator.ADDITION, new GXVariableExpression(@object.Variables["'Gxcmdkey'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''|/GXCMDKEY&'''"))));

            // Coverage and Performance modes each add one fixed tag and send no variable values.
            // Only Regular mode reports the rule, version, variables, attributes and arrays.
            if (options.Mode == SpecifierMode.Coverage)
            {
                subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                    new GXStringExpression(
                        new GXVariableExpression(@object.Variables["'Gxmessage'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''|DGXCOVERAGE&0|/DGXCOVERAGE&'''"))));
            }
            else if (options.Mode == SpecifierMode.Performance)
            {
                subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                    new GXStringExpression(
                        new GXVariableExpression(@object.Variables["'Gxmessage'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''|DGXPERFORMANCE&0|/DGXPERFORMANCE&'''"))));
            }
            else if (options.Mode == SpecifierMode.Regular)
            {
                subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                    new GXStringExpression(
                        new GXVariableExpression(@object.Variables["'Gxmessage'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''|DGXRULE&'''"), GXBinaryOperator.ADDITION, new GXVariableExpression(@object.Variables["'DGXRULE'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''|/DGXRULE&'''"))));
                // The spec version tag goes into a message only while Gxpbspcver is 0; setting it
                // to 1 afterwards keeps it out of later messages.
                subUtil.AddLine(helper.If(new GXBinaryOperationExpression(new GXVariableExpression(@object.Variables["'Gxpbspcver'"]), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'0'"))));
                subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                    new GXStringExpression(
                        new GXVariableExpression(@object.Variables["'Gxmessage'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''|DGXSPCVER&'''"), GXBinaryOperator.ADDITION, new GXVariableExpression(@object.Variables["'Gxspcver'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''|/DGXSPCVER&'''"))));
                subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxpbspcver'"], new GXPrimitiveExpression("'1'")));
                subUtil.AddLine(helper.EndIf());

                // Reports scalar variables (no rows and no columns) that are not system variables
                // and that either pass IsVarForAtt or are marked IsOriginal. Each becomes a
                // |Name&value|/Name& tag with the quotes stripped from Name. For example, 'Count'
                // declared Numeric(4,0) gives |Count&, then str(Count, 4, 0), then |/Count&. Types
                // with no branch below produce no tag.
                foreach (GXVariable var in @object.Variables.Values)
                {
                    if ((var.Dimensions.Rows == 0) && (var.Dimensions.Columns == 0) && !var.SystemVariable)
                    {
                        if (IsVarForAtt(var.Name, @object) || var.IsOriginal)
                        {
                            GXExpression expression = null;

                            // Structured data types, and collections of the listed base types, are
                            // sent as their toxml text. Collections of other types are skipped.
                            if (var.StructuredDataType != null)
                            {
                                expression = new GXVariableMethodExpression(var, "toxml");
                            }
                            else if (var.DataType.IsCollection)
                            {
                                switch (var.DataType.Type)
                                {
                                    case GXDataTypes.Boolean:
                                    case GXDataTypes.VarChar:
                                    case GXDataTypes.Date:
                                    case GXDataTypes.Time:
                                    case GXDataTypes.UniqueIdentifier:
                                    case GXDataTypes.Character:
                                    case GXDataTypes.Numeric:
                                    case GXDataTypes.LongVarChar:
                                        expression = new GXVariableMethodExpression(var, "toxml");
                                        break;
                                }
                            }
                            else
                            {
                                switch (var.DataType.Type)
                                {
                                    case GXDataTypes.Character:
                                    case GXDataTypes.LongVarChar:
                                    case GXDataTypes.VarChar:
                                        expression = new GXVariableExpression(var);
                                        break;

                                    // Dates are sent as day/month/year with left zero padding: day
                                    // 5 and month 3 give 05/03/ followed by the four-digit year.
                                    case GXDataTypes.Date:
                                        expression = new GXStringExpression(
                                            new GXFunctionExpression("padl",
                                                new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXFunctionExpression("day", new GXVariableExpression(var)), new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'0'"))),
                                                new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'''0'''")),
                                            GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''/'''"),
                                            GXBinaryOperator.ADDITION,
                                            new GXFunctionExpression("padl",
                                                new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXFunctionExpression("month", new GXVariableExpression(var)), new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'0'"))),
                                                new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'''0'''")),
                                            GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''/'''"),
                                            GXBinaryOperator.ADDITION,
                                            new GXFunctionExpression("padl",
                                                new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXFunctionExpression("year", new GXVariableExpression(var)), new GXPrimitiveExpression("'4'"), new GXPrimitiveExpression("'0'"))),
                                                new GXPrimitiveExpression("'4'"), new GXPrimitiveExpression("'''0'''")));
                                        break;

                                    // Numbers use the declared Length and Decimals, so a
                                    // Numeric(8,2) variable is formatted with str(value, 8, 2).
                                    case GXDataTypes.Numeric:
                                        expression = new GXFunctionExpression("str", new GXVariableExpression(var), new GXPrimitiveExpression("'" + var.DataType.Length + "'"), new GXPrimitiveExpression("'" + var.DataType.Decimals + "'"));
                                        break;

                                    // Booleans pass Length and Decimals to booltostr the same way
                                    // numbers do. Time values use ttoc, GUIDs tostring and
                                    // TimeZone values their Value property.
                                    case GXDataTypes.Boolean:
                                        expression = new GXFunctionExpression("booltostr", new GXVariableExpression(var), new GXPrimitiveExpression("'" + var.DataType.Length + "'"), new GXPrimitiveExpression("'" + var.DataType.Decimals + "'"));
                                        break;

                                    case GXDataTypes.Time:
                                        expression = new GXFunctionExpression("ttoc", new GXVariableExpression(var));
                                        break;

                                    case GXDataTypes.UniqueIdentifier:
                                        expression = new GXVariableMethodExpression(var, "tostring");
                                        break;

                                    case GXDataTypes.TimeZone:
                                        expression = new GXVariablePropertyExpression(var, "Value");
                                        break;
                                }
                            }

                            if (expression != null)
                            {
                                subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                                    new GXStringExpression(
                                        new GXVariableExpression(@object.Variables["'Gxmessage'"]),
                                        GXBinaryOperator.ADDITION,
                                        new GXPrimitiveExpression("'''|" + var.Name.Replace("'", "") + "&'''"),
                                        GXBinaryOperator.ADDITION,
                                        expression,
                                        GXBinaryOperator.ADDITION,
                                        new GXPrimitiveExpression("'''|/" + var.Name.Replace("'", "") + "&'''")
                                        )));
                            }
                        }
                    }
                }

                // Records the attribute numbers already written, so an attribute present in
                // several levels is sent once, under the first level that holds it. Only the key
                // matters; the stored int is always 0.
                SortedList<int, int> alreadyWritten = new SortedList<int, int>();

                foreach (GXLevel level in @object.Levels.Values)
                {
                    // For object types other than transaction, web panel, work panel, data
                    // provider and procedure, each level's attributes are wrapped in If GXPBLVL =
                    // <level number>, and GXPBLVL is reset to 0 before the EndIf. The listed types
                    // send every level's attributes without that test.
                    if ((@object.Type != GXObject.GXObjectType.GXTransaction) && (@object.Type != GXObject.GXObjectType.GXWebPanel) && (@object.Type != GXObject.GXObjectType.GXWorkPanel) && (@object.Type != GXObject.GXObjectType.GXDataProvider) && (@object.Type != GXObject.GXObjectType.GXProcedure))
                    {
                        subUtil.AddLine(helper.If(new GXBinaryOperationExpression(new GXVariableExpression(@object.Variables["'GXPBLVL'"]), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'" + level.Number + "'"))));
                    }

                    foreach (GXAttribute attribute in level.Attributes.Values)
                    {
                        if (!alreadyWritten.ContainsKey(attribute.Number))
                        {
                            alreadyWritten.Add(attribute.Number, 0);

                            GXExpression expression = null;
                            switch (attribute.DataType.Type)
                            {
                                case GXDataTypes.Character:
                                case GXDataTypes.LongVarChar:
                                case GXDataTypes.VarChar:
                                    expression = new GXAttributeExpression(attribute);
                                    break;

                                // Attribute dates pad day and month to two digits as variables do,
                                // but the year uses str(year, 4, 0) without padl.
                                case GXDataTypes.Date:
                                    expression = new GXStringExpression(
                                        new GXFunctionExpression("padl",
                                            new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXFunctionExpression("day", new GXAttributeExpression(attribute)), new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'0'"))),
                                            new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'''0'''")),
                                        GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''/'''"),
                                        GXBinaryOperator.ADDITION,
                                        new GXFunctionExpression("padl",
                                            new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXFunctionExpression("month", new GXAttributeExpression(attribute)), new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'0'"))),
                                            new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'''0'''")),
                                        GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''/'''"),
                                        GXBinaryOperator.ADDITION,
                                        new GXFunctionExpression("str", new GXFunctionExpression("year", new GXAttributeExpression(attribute)), new GXPrimitiveExpression("'4'"), new GXPrimitiveExpression("'0'")));
                                    break;

                                case GXDataTypes.Numeric:
                                    expression = new GXFunctionExpression("str", new GXAttributeExpression(attribute), new GXPrimitiveExpression("'" + attribute.DataType.Length + "'"), new GXPrimitiveExpression("'" + attribute.DataType.Decimals + "'"));
                                    break;

                                case GXDataTypes.Boolean:
                                    expression = new GXFunctionExpression("booltostr", new GXAttributeExpression(attribute), new GXPrimitiveExpression("'" + attribute.DataType.Length + "'"), new GXPrimitiveExpression("'" + attribute.DataType.Decimals + "'"));
                                    break;

                                case GXDataTypes.Time:
                                    expression = new GXFunctionExpression("ttoc", new GXAttributeExpression(attribute));
                                    break;

                                case GXDataTypes.UniqueIdentifier:
                                    expression = new GXAttributeMethodExpression(attribute, "tostring");
                                    break;
                            }
                            if (expression != null)
                            {
                                // Attribute tags use the GXD_ prefix and the attribute number, so
                                // attribute 12 gives |GXD_12&value|/GXD_12&.
                                subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                                    new GXStringExpression(
                                        new GXVariableExpression(@object.Variables["'Gxmessage'"]),
                                        GXBinaryOperator.ADDITION,
                                        new GXPrimitiveExpression("'''|GXD_" + attribute.Number + "&'''"),
                                        GXBinaryOperator.ADDITION,
                                        expression,
                                        GXBinaryOperator.ADDITION,
                                        new GXPrimitiveExpression("'''|/GXD_" + attribute.Number + "&'''"))));
                            }
                        }
                    }

                    if ((@object.Type != GXObject.GXObjectType.GXTransaction) && (@object.Type != GXObject.GXObjectType.GXWebPanel) && (@object.Type != GXObject.GXObjectType.GXWorkPanel) && (@object.Type != GXObject.GXObjectType.GXDataProvider) && (@object.Type != GXObject.GXObjectType.GXProcedure))
                    {
                        subUtil.AddLine(helper.AssignVariable(@object.Variables["'GXPBLVL'"], new GXPrimitiveExpression("'0'")));
                        subUtil.AddLine(helper.EndIf());
                    }
                }

                // Separate counters number the vectors (xOffset) and the matrices (yOffset) that
                // produce a tag, in Variables enumeration order. Each counter starts at 0, so the
                // first vector and the first matrix both use GXV_0.
                int xOffset = 0;
                int yOffset = 0;
                foreach (GXVariable var in @object.Variables.Values)
                {
                    // Each vector (rows set, no columns) marked IsOriginal gets a generated loop
                    // over Gxd_x from 1 to Rows. The loop reports only elements that differ from
                    // their OV_ shadow and then copies them into the shadow. Example: for a
                    // three-element first vector where only element 2 changed since the last send,
                    // the message gains |GXV_0_2&value|/GXV_0_2&.
                    if ((var.Dimensions.Rows != 0) && (var.Dimensions.Columns == 0) && var.IsOriginal)
                    {
                        subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxd_x'"], new GXPrimitiveExpression("'1'")));
                        subUtil.AddLine(helper.DoWhile(new GXBinaryOperationExpression(new GXVariableExpression(@object.Variables["'Gxd_x'"]), GXBinaryOperator.LESS_THAN_OR_EQUAL, new GXPrimitiveExpression("'" + var.Dimensions.Rows.ToString() + "'"))));

                        // The shadow is looked up by the same OV_GXV_ name that
                        // CreateAuxVarForMatrix built; those shadows exist only in Regular mode,
                        // and this block also runs only in Regular mode.
                        subUtil.AddLine(helper.If(new GXBinaryOperationExpression(new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"])), GXBinaryOperator.NOT_EQUAL, new GXVariableExpression(@object.Variables["'OV_" + headerVarForMatrix + var.Name.Substring(1, var.Name.Length - 2) + "'"], new GXVariableExpression(@object.Variables["'Gxd_x'"])))));

                        GXExpression expression = null;
                        switch (var.DataType.Type)
                        {
                            case GXDataTypes.Character:
                            case GXDataTypes.LongVarChar:
                            case GXDataTypes.VarChar:
                                expression = new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"]));
                                break;

                            case GXDataTypes.Date:
                                expression = new GXStringExpression(
                                    new GXFunctionExpression("padl",
                                        new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXFunctionExpression("day", new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"]))), new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'0'"))),
                                        new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'''0'''")),
                                    GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''/'''"),
                                    GXBinaryOperator.ADDITION,
                                    new GXFunctionExpression("padl",
                                        new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXFunctionExpression("month", new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"]))), new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'0'"))),
                                        new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'''0'''")),
                                    GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''/'''"),
                                    GXBinaryOperator.ADDITION,
                                    new GXFunctionExpression("str", new GXFunctionExpression("year", new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"]))), new GXPrimitiveExpression("'4'"), new GXPrimitiveExpression("'0'")));
                                break;

                            case GXDataTypes.Numeric:
                                expression = new GXFunctionExpression("str", new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"])), new GXPrimitiveExpression("'" + var.DataType.Length + "'"), new GXPrimitiveExpression("'" + var.DataType.Decimals + "'"));
                                break;
                            case GXDataTypes.Boolean:
                                expression = new GXFunctionExpression("booltostr", new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"])), new GXPrimitiveExpression("'" + var.DataType.Length + "'"), new GXPrimitiveExpression("'" + var.DataType.Decimals + "'"));
                                break;

                            case GXDataTypes.Time:
                                expression = new GXFunctionExpression("ttoc", new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"])));
                                break;
                        }
                        // For an unsupported element type the If and EndIf are still emitted
                        // around an empty body, and the offset counter does not advance.
                        if (expression != null)
                        {
                            // The shadow is updated before the tag is appended. Both steps sit
                            // inside the If, so an unchanged element costs only one comparison at
                            // run time.
                            subUtil.AddLine(helper.AssignVariable(@object.Variables["'OV_" + headerVarForMatrix + var.Name.Substring(1, var.Name.Length - 2) + "'"], new GXVariableExpression(@object.Variables["'Gxd_x'"]), null,
                                new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"]))));

                            subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                                new GXStringExpression(
                                    new GXVariableExpression(@object.Variables["'Gxmessage'"]),
                                    GXBinaryOperator.ADDITION,
                                    new GXPrimitiveExpression("'''|GXV_" + xOffset + "_'''"),
                                    GXBinaryOperator.ADDITION,
                                    new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXVariableExpression(@object.Variables["'Gxd_x'"]))),
                                    GXBinaryOperator.ADDITION,
                                    new GXPrimitiveExpression("'''&'''"),
                                    GXBinaryOperator.ADDITION,
                                    expression,
                                    GXBinaryOperator.ADDITION,
                                    new GXPrimitiveExpression("'''|/GXV_" + xOffset + "_'''"),
                                    GXBinaryOperator.ADDITION,
                                    new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXVariableExpression(@object.Variables["'Gxd_x'"]))),
                                    GXBinaryOperator.ADDITION,
                                    new GXPrimitiveExpression("'''&'''")
                                    )));
                            // The counter advances during generation, once per array, not once per
                            // element.
                            ++xOffset;
                        }

                        subUtil.AddLine(helper.EndIf());
                        subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxd_x'"], new GXBinaryOperationExpression(new GXVariableExpression(@object.Variables["'Gxd_x'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'1'"))));
                        subUtil.AddLine(helper.EndDo());
                    }
                    else if ((var.Dimensions.Rows != 0) && (var.Dimensions.Columns != 0) && var.IsOriginal)
                    {
                        subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxd_x'"], new GXPrimitiveExpression("'1'")));
                        subUtil.AddLine(helper.DoWhile(new GXBinaryOperationExpression(new GXVariableExpression(@object.Variables["'Gxd_x'"]), GXBinaryOperator.LESS_THAN_OR_EQUAL, new GXPrimitiveExpression("'" + var.Dimensions.Rows.ToString() + "'"))));
                        subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxd_y'"], new GXPrimitiveExpression("'1'")));
                        subUtil.AddLine(helper.DoWhile(new GXBinaryOperationExpression(new GXVariableExpression(@object.Variables["'Gxd_y'"]), GXBinaryOperator.LESS_THAN_OR_EQUAL, new GXPrimitiveExpression("'" + var.Dimensions.Columns.ToString() + "'"))));

                        subUtil.AddLine(helper.If(new GXBinaryOperationExpression(new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"]), new GXVariableExpression(@object.Variables["'Gxd_y'"])), GXBinaryOperator.NOT_EQUAL, new GXVariableExpression(@object.Variables["'OV_" + headerVarForMatrix + var.Name.Substring(1, var.Name.Length - 2) + "'"], new GXVariableExpression(@object.Variables["'Gxd_x'"]), new GXVariableExpression(@object.Variables["'Gxd_y'"])))));

                        GXExpression expression = null;
                        switch (var.DataType.Type)
                        {
                            case GXDataTypes.Character:
                            case GXDataTypes.LongVarChar:
                            case GXDataTypes.VarChar:
                                expression = new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"]), new GXVariableExpression(@object.Variables["'Gxd_y'"]));
                                break;

                            case GXDataTypes.Date:
                                expression = new GXStringExpression(
                                    new GXFunctionExpression("padl",
                                        new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXFunctionExpression("day", new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"]), new GXVariableExpression(@object.Variables["'Gxd_y'"]))), new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'0'"))),
                                        new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'''0'''")),
                                    GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''/'''"),
                                    GXBinaryOperator.ADDITION,
                                    new GXFunctionExpression("padl",
                                        new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXFunctionExpression("month", new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"]), new GXVariableExpression(@object.Variables["'Gxd_y'"]))), new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'0'"))),
                                        new GXPrimitiveExpression("'2'"), new GXPrimitiveExpression("'''0'''")),
                                    GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''/'''"),
                                    GXBinaryOperator.ADDITION,
                                    new GXFunctionExpression("str", new GXFunctionExpression("year", new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"]), new GXVariableExpression(@object.Variables["'Gxd_y'"]))), new GXPrimitiveExpression("'4'"), new GXPrimitiveExpression("'0'")));
                                break;

                            case GXDataTypes.Numeric:
                                expression = new GXFunctionExpression("str", new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"]), new GXVariableExpression(@object.Variables["'Gxd_y'"])), new GXPrimitiveExpression("'" + var.DataType.Length + "'"), new GXPrimitiveExpression("'" + var.DataType.Decimals + "'"));
                                break;
                            case GXDataTypes.Boolean:
                                expression = new GXFunctionExpression("booltostr", new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"]), new GXVariableExpression(@object.Variables["'Gxd_y'"])), new GXPrimitiveExpression("'" + var.DataType.Length + "'"), new GXPrimitiveExpression("'" + var.DataType.Decimals + "'"));
                                break;

                            case GXDataTypes.Time:
                                expression = new GXFunctionExpression("ttoc", new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"]), new GXVariableExpression(@object.Variables["'Gxd_y'"])));
                                break;
                        }
                        if (expression != null)
                        {
                            subUtil.AddLine(helper.AssignVariable(@object.Variables["'OV_" + headerVarForMatrix + var.Name.Substring(1, var.Name.Length - 2) + "'"], new GXVariableExpression(@object.Variables["'Gxd_x'"]), new GXVariableExpression(@object.Variables["'Gxd_y'"]),
                                new GXVariableExpression(var, new GXVariableExpression(@object.Variables["'Gxd_x'"]), new GXVariableExpression(@object.Variables["'Gxd_y'"]))));
                            subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                                new GXStringExpression(
                                    new GXVariableExpression(@object.Variables["'Gxmessage'"]),
                                    GXBinaryOperator.ADDITION,
                                    new GXPrimitiveExpression("'''|GXV_" + yOffset + "_'''"),
                                    GXBinaryOperator.ADDITION,
                                    new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXVariableExpression(@object.Variables["'Gxd_x'"]))),
                                    GXBinaryOperator.ADDITION,
                                    new GXPrimitiveExpression("'''_'''"),
                                    GXBinaryOperator.ADDITION,
                                    new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXVariableExpression(@object.Variables["'Gxd_y'"]))),
                                    GXBinaryOperator.ADDITION,
                                    new GXPrimitiveExpression("'''&'''"),
                                    GXBinaryOperator.ADDITION,
                                    expression,
                                    GXBinaryOperator.ADDITION,
                                    new GXPrimitiveExpression("'''|/GXV_" + yOffset + "_'''"),
                                    GXBinaryOperator.ADDITION,
                                    new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXVariableExpression(@object.Variables["'Gxd_x'"]))),
                                    GXBinaryOperator.ADDITION,
                                    new GXPrimitiveExpression("'''_'''"),
                                    GXBinaryOperator.ADDITION,
                                    new GXFunctionExpression("trim", new GXFunctionExpression("str", new GXVariableExpression(@object.Variables["'Gxd_y'"]))),
                                    GXBinaryOperator.ADDITION,
                                    new GXPrimitiveExpression("'''&'''")
                                    )));
                            ++yOffset;
                        }

                        // The closing lines mirror the opening ones in reverse: EndIf, increment
                        // Gxd_y, EndDo, increment Gxd_x, EndDo.
                        subUtil.AddLine(helper.EndIf());
                        subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxd_y'"], new GXBinaryOperationExpression(new GXVariableExpression(@object.Variables["'Gxd_y'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'1'"))));
                        subUtil.AddLine(helper.EndDo());
                        subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxd_x'"], new GXBinaryOperationExpression(new GXVariableExpression(@object.Variables["'Gxd_x'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'1'"))));
                        subUtil.AddLine(helper.EndDo());
                    }
                }
            }

            // Closes the payload with |/<program>&88&, the counterpart of the opening |<program>&
            // tag.
            subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                    new GXStringExpression(
                        new GXVariableExpression(@object.Variables["'Gxmessage'"]),
                        GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''|/'''"),
                        GXBinaryOperator.ADDITION,
                        new GXVariableExpression(@object.Variables["'Gxpgmname'"]),
                        GXBinaryOperator.ADDITION,
                        new GXPrimitiveExpression("'''&88&'''"))));

            // The generating machine's name is written into the code, so the generated program
            // contacts that host with the stored port and a Timeout of 0.
            string host = System.Environment.MachineName;

            subUtil.AddLine(helper.AssignVariableProperty(@object.Variables["'Gxdebug'"], "Host", new GXPrimitiveExpression("'''" + host + "'''")));
            // The port is written as an unquoted literal, unlike Host, which is a quoted text
            // literal.
            subUtil.AddLine(helper.AssignVariableProperty(@object.Variables["'Gxdebug'"], "Port", new GXPrimitiveExpression("'" + m_port + "'")));
            subUtil.AddLine(helper.AssignVariableProperty(@object.Variables["'Gxdebug'"], "Timeout", new GXPrimitiveExpression("'0'")));

            // Angle brackets are replaced before the base64 step, so any < or > in reported values
            // reaches the receiver in escaped form.
            subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                new GXFunctionExpression("strreplace",
                new GXVariableExpression(@object.Variables["'Gxmessage'"]),
                new GXPrimitiveExpression("'''<'''"),
                new GXPrimitiveExpression("'''%27'''"))));

            subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                new GXFunctionExpression("strreplace",
                new GXVariableExpression(@object.Variables["'Gxmessage'"]),
                new GXPrimitiveExpression("'''>'''"),
                new GXPrimitiveExpression("'''%26'''"))));

            // Line breaks are handled only in Regular mode. Visual Basic and the C#, Java and Ruby
            // generators replace line feeds with an empty text literal and carriage returns with
            // %97, while FoxPro replaces both with an empty literal. Visual Basic and FoxPro get
            // each character through native code that assigns dgxchar10; the others use chr(10)
            // and chr(13).
            if (options.Mode == SpecifierMode.Regular)
            {
                if (@object.Generator == GXGenerator.VisualBasic || @object.Generator == GXGenerator.VisualBasicCS
                    || @object.Generator == GXGenerator.VisualBasicWeb || @object.Generator == GXGenerator.VisualBasicWebCS)
                {
                    subUtil.AddLine(helper.VisualBasicCode("[!dgxchar10!]=chr(10)"));
                    subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                        new GXFunctionExpression("strreplace",
                            new GXVariableExpression(@object.Variables["'Gxmessage'"]), new GXVariableExpression(@object.Variables["'dgxchar10'"]), new GXPrimitiveExpression("''''''"))));
                    subUtil.AddLine(helper.VisualBasicCode("[!dgxchar10!]=chr(13)"));
                    subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                        new GXFunctionExpression("strreplace",
                            new GXVariableExpression(@object.Variables["'Gxmessage'"]), new GXVariableExpression(@object.Variables["'dgxchar10'"]), new GXPrimitiveExpression("'''%97'''"))));
                }

                if (@object.Generator == GXGenerator.VisualFoxPro || @object.Generator == GXGenerator.VisualFoxProCS)
                {
                    subUtil.AddLine(helper.VisualFoxProCode("[!dgxchar10!]=CHR(10)"));
                    subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                        new GXFunctionExpression("strreplace",
                            new GXVariableExpression(@object.Variables["'Gxmessage'"]), new GXVariableExpression(@object.Variables["'dgxchar10'"]), new GXPrimitiveExpression("''''''"))));
                    subUtil.AddLine(helper.VisualFoxProCode("[!dgxchar10!]=CHR(13)"));
                    subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                        new GXFunctionExpression("strreplace",
                            new GXVariableExpression(@object.Variables["'Gxmessage'"]), new GXVariableExpression(@object.Variables["'dgxchar10'"]), new GXPrimitiveExpression("''''''"))));
                }

                if ((@object.Generator == GXGenerator.CSharpWeb) || (@object.Generator == GXGenerator.CSharpWin) ||
                    (@object.Generator == GXGenerator.JavaWeb) || (@object.Generator == GXGenerator.Java) || (@object.Generator == GXGenerator.Ruby))
                {
                    subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                        new GXFunctionExpression("strreplace",
                        new GXVariableExpression(@object.Variables["'Gxmessage'"]), new GXFunctionExpression("chr", new GXPrimitiveExpression("'10'")), new GXPrimitiveExpression("''''''"))));
                    subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"],
                        new GXFunctionExpression("strreplace",
                        new GXVariableExpression(@object.Variables["'Gxmessage'"]), new GXFunctionExpression("chr", new GXPrimitiveExpression("'13'")), new GXPrimitiveExpression("'''%97'''"))));
                }
            }

            // Base64 encoding runs after all escaping, and the trailing & is appended to the
            // encoded text.
            subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"], new GXFunctionExpression("tobase64", new GXVariableExpression(@object.Variables["'Gxmessage'"]))));
            subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxmessage'"], new GXStringExpression(new GXVariableExpression(@object.Variables["'Gxmessage'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''&'''"))));

            // The payload travels as a header value on a GET execute call. The Errcode read right
            // after execute decides whether the warning branch or the reply handling runs.
            subUtil.AddLine(helper.VariableMethodCall(@object.Variables["'Gxdebug'"], "addheader", new GXPrimitiveExpression("'''$$8CDATA8'''"), new GXVariableExpression(@object.Variables["'Gxmessage'"])));

            subUtil.AddLine(helper.VariableMethodCall(@object.Variables["'Gxdebug'"], "execute", new GXPrimitiveExpression("'''GET'''"), new GXPrimitiveExpression("'''DebuGX'''")));
            // Errcode is copied into Gxnodebug. Any non-zero value selects the warning branch now
            // and, through the outer guard, disables later sends.
            subUtil.AddLine(helper.AssignVariable(@object.Variables["'Gxnodebug'"], new GXVariablePropertyExpression(@object.Variables["'Gxdebug'"], "Errcode")));

            // Web generators (JavaWeb, VisualBasicWeb, CSharpWeb and Ruby) emit two messages, the
            // second carrying Errdescription; the others emit one multi-line message. The
            // non-Regular text mentions code coverage and is used for both Coverage and
            // Performance modes.
            subUtil.AddLine(helper.If(new GXBinaryOperationExpression(new GXVariableExpression(@object.Variables["'Gxnodebug'"]), GXBinaryOperator.NOT_EQUAL, new GXPrimitiveExpression("'0'"))));

            if ((@object.Generator == GXGenerator.JavaWeb) || (@object.Generator == GXGenerator.VisualBasicWeb) || (@object.Generator == GXGenerator.CSharpWeb) || (@object.Generator == GXGenerator.Ruby))
            {
                if (options.Mode == SpecifierMode.Regular)
                {
                    subUtil.AddLine(helper.Message(new GXPrimitiveExpression(String.Format("'''Warning: {0} debuggable program. No debugger found at: {1}'''", @object.Name.Replace("'", ""), host))));
                    subUtil.AddLine(helper.Message(new GXStringExpression(new GXPrimitiveExpression("'''Description: '''"), GXBinaryOperator.ADDITION, new GXVariablePropertyExpression(@object.Variables["'Gxdebug'"], "Errdescription"))));
                }
                else
                {
                    subUtil.AddLine(helper.Message(new GXPrimitiveExpression(String.Format("'''Warning: {0} under code coverage testing and no host found at: {1}'''", @object.Name.Replace("'", ""), host))));
                    subUtil.AddLine(helper.Message(new GXStringExpression(new GXPrimitiveExpression("'''Description: '''"), GXBinaryOperator.ADDITION, new GXVariablePropertyExpression(@object.Variables["'Gxdebug'"], "Errdescription"))));
                }
            }
            else if (options.Mode == SpecifierMode.Regular)
            {
                subUtil.AddLine(helper.Message(new GXStringExpression(
                    new GXPrimitiveExpression("'''" + "ERROR: Missing DebuGX Console in: " + host + "'''"), GXBinaryOperator.ADDITION,
                    new GXPrimitiveExpression("'''.'''"), GXBinaryOperator.ADDITION,
                    new GXFunctionExpression("newline"),
                    GXBinaryOperator.ADDITION,
                    new GXPrimitiveExpression("'''This Object was generated with debug information.'''"),
                    GXBinaryOperator.ADDITION,
                    new GXFunctionExpression("newline"),
                    GXBinaryOperator.ADDITION,
                    new GXPrimitiveExpression("'''Poor performance may be noted.'''"))));
            }
            else
            {
                subUtil.AddLine(helper.Message(new GXStringExpression(
                    new GXPrimitiveExpression("'''" + "ERROR: Missing CodeCoverage Server in: " + host + "'''"), GXBinaryOperator.ADDITION,
                    new GXPrimitiveExpression("'''.'''"), GXBinaryOperator.ADDITION,
                    new GXFunctionExpression("newline"),
                    GXBinaryOperator.ADDITION,
                    new GXPrimitiveExpression("'''This Object was generated with code coverage information.'''"),
                    GXBinaryOperator.ADDITION,
                    new GXFunctionExpression("newline"),
                    GXBinaryOperator.ADDITION,
                    new GXPrimitiveExpression("'''Poor performance may be noted.'''"))));
            }

            if (options.Mode == SpecifierMode.Regular)
            {
                // In Regular mode a successful send reads the reply. A reply of '1' lets the loop
                // end. STOP throws in generated C# and Java code, and any other reply is parsed
                // through DGXResponse before the loop sends again.
                subUtil.AddLine(helper.Else());

                // The reply is trimmed before it is compared, so surrounding spaces do not prevent
                // a '1' reply from ending the loop.
                subUtil.AddLine(helper.AssignVariable(@object.Variables["'DGXRespString'"], new GXFunctionExpression("trim", new GXVariableMethodExpression(@object.Variables["'Gxdebug'"], "tostring"))));
                subUtil.AddLine(helper.If(new GXBinaryOperationExpression(new GXVariableExpression(@object.Variables["'DGXRespString'"]), GXBinaryOperator.NOT_EQUAL, new GXPrimitiveExpression("'''1'''"))));
                // Only the C# and Java generators get a throw. For other generators the If and
                // EndIf around it are empty, and the STOP text is then parsed like any other
                // reply.
                subUtil.AddLine(helper.If(new GXBinaryOperationExpression(new GXVariableExpression(@object.Variables["'DGXRespString'"]), GXBinaryOperator.EQUAL, new GXPrimitiveExpression("'''STOP'''"))));
                
                if ((@object.Generator == GXGenerator.CSharpWeb) || (@object.Generator == GXGenerator.CSharpWin))
                {
                    subUtil.AddLine(helper.CSharpCode("throw new Exception(\"User Stopped\");"));
                }
                else if ((@object.Generator == GXGenerator.Java) || (@object.Generator == GXGenerator.JavaWeb))
                {
                    subUtil.AddLine(helper.JavaCode("throw new RuntimeException(\"User Stopped\");"));
                }

                subUtil.AddLine(helper.EndIf());

                // Ruby wraps the reply in <Doc> tags before parsing and skips setdocencoding.
                if (@object.Generator == GXGenerator.Ruby)
                {
                    subUtil.AddLine(helper.AssignVariable(@object.Variables["'DGXRespString'"], new GXStringExpression(new GXPrimitiveExpression("'''<Doc>'''"), GXBinaryOperator.ADDITION, new GXVariableExpression(@object.Variables["'DGXRespString'"]), GXBinaryOperator.ADDITION, new GXPrimitiveExpression("'''</Doc>'''"))));
                }

                subUtil.AddLine(helper.VariableMethodCall(@object.Variables["'DGXResponse'"], "openfromstring", new GXVariableExpression(@object.Variables["'DGXRespString'"])));
                if (@object.Generator != GXGenerator.Ruby)
                {
                    subUtil.AddLine(helper.VariableMethodCall(@object.Variables["'DGXResponse'"], "setdocencoding", new GXPrimitiveExpression("'''UTF-8'''")));
                }

                subUtil.AddLine(helper.VariableMethodCall(@object.Variables["'DGXResponse'"], "read"));
                subUtil.AddLine(helper.VariableMethodCall(@object.Variables["'DGXResponse'"], "close"));
                subUtil.AddLine(helper.EndIf());
            }

            // Closes the Errcode If. In Regular mode the EndDo that follows ends the resend loop,
            // and the final EndIf closes the Gxnodebug = 0 guard.
            subUtil.AddLine(helper.EndIf());

            if (options.Mode == SpecifierMode.Regular)
            {
                subUtil.AddLine(helper.EndDo());
            }

            subUtil.AddLine(helper.EndIf());

            if (options.Mode == SpecifierMode.Regular)
            {
                // DGXRULE is reset to '0' on every call, inside the subroutine but outside the
                // send guard.
                subUtil.AddLine(helper.AssignVariable(@object.Variables["'DGXRULE'"], new GXPrimitiveExpression("'''0'''")));
            }
            
            subUtil.AddLine(helper.EndSub());

        }

        private static bool IsVarForAtt(string var, GXObject @object)
        {
            GXVariable variable;

            @object.Variables.TryGetValue(var, out variable);
            return (variable != null && variable.Name.StartsWith(headerVarForAtt));
        }

        /// <summary>
        /// Context of the source code group a line belongs to, which the inserted debug lines copy.
        /// The constructor parameters are ordered row, groupNumber, column, and every caller passes
        /// Row, GroupNumber and Column in that order.
        /// </summary>
        private class GroupLineInfo
        {
            public int row;
            public int groupNumber;
            public int column;

            public GroupLineInfo(int row, int groupNumber, int column)
            {
                this.row = row;
                this.column = column;
                this.groupNumber = groupNumber;
            }
        }

        private class DebugSubroutineUtil
        {
            private GXObject m_object;
            private GXSourceCodeGroup m_sourceCodeGroup;
            private int m_lineNumber;
            private GXSourceCodeHelper m_sourceCodeHelper;

            public DebugSubroutineUtil(GXObject @object, GXSourceCodeGroup sourceCodeGroup, int lineNumber)
            {
                m_object = @object;
                m_sourceCodeGroup = sourceCodeGroup;
                m_lineNumber = lineNumber;
                m_sourceCodeHelper = new GXSourceCodeHelper(@object);
            }

            public void AddLine(GXCodeStatement statement)
            {
                GXSourceCodeLine line = m_sourceCodeHelper.SourceCodeLine(m_object, m_sourceCodeGroup, ++m_lineNumber, statement);
                // Inserting at Count appends after every line already present, including the lines
                // added by AddSourceCodeDebugInfo.
                m_object.SourceCodeLines.Insert(m_object.SourceCodeLines.Count, line);
            }
        }
    }
}
