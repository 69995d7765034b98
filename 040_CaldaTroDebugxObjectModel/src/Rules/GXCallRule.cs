/*
 * Builds a call rule from a parsed fact. It reads the rule's order, level and triggering events,
 * builds the called object's name from a type code, and parses the call's parameters and an
 * optional condition into expressions. FromFact creates the rule, fills it through
 * FromFactInternal, then stores the source fact so ToFact can return it unchanged.
 */
namespace CaldaTro.Debugx.ObjectModel.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CaldaTro.Debugx.SpcParser;

    public class GXCallRule : GXRule
    {
    private string m_objectToCallName;
    private GXExpression[] m_parameters;

    public GXCallRule(GXObject owner) : 
            base(owner)
    {
    }

    public static GXCallRule FromFact(Fact a_i, GXObject owner)
    {
        GXCallRule g = new GXCallRule(owner);
        GXCallRule.FromFactInternal(g, a_i, owner);
        g.m_innerFact = a_i;
        return g;
    }

    private static void FromFactInternal(GXCallRule callRule, Fact a_i, GXObject owner)
    {
        callRule.m_order = int.Parse(((FactSimpleArgument) a_i.Arguments[0]).Value);
        int key = int.Parse(((FactSimpleArgument) a_i.Arguments[1]).Value);
        // A level key that is not in owner.Levels leaves m_level unset.
        if (owner.Levels.ContainsKey(key))
        {
            callRule.m_level = owner.Levels[key];
        }
        FactListArgument argument = (FactListArgument) a_i.Arguments[4];
        foreach (FactArgument eventArgument in argument.Arguments)
        {
            string eventName = ((FactSimpleArgument) eventArgument).Value;
            try
            {
                // Event names are matched case-insensitively; a name that is not an SpcRuleEvent
                // member throws ArgumentException and is skipped.
                GXRuleEvent item = (GXRuleEvent) (GXRule.SpcRuleEvent) Enum.Parse(typeof(GXRule.SpcRuleEvent), eventName, true);
                callRule.m_events.Add(item);
            }
            catch (ArgumentException)
            {
            }
        }
        List<Fact> callTokens = new List<Fact>();
        // The call tokens sit several lists deep inside Arguments[5]; any element of an unexpected
        // type throws InvalidCastException here.
        foreach (FactArgument callArgument in ((FactListArgument) ((Fact) ((FactListArgument) ((FactListArgument) ((FactListArgument) a_i.Arguments[5]).Arguments[1]).Arguments[0]).Arguments[1]).Arguments[0]).Arguments)
        {
            callTokens.Add((Fact)callArgument);
        }
        int objectTypeCode = Util.ToNumber(((FactSimpleArgument) ((Fact) callTokens[0].Arguments[0]).Arguments[0]).Value);
        string objectName = ((FactSimpleArgument) ((Fact) callTokens[0].Arguments[0]).Arguments[1]).Value;
        // The prefix goes in after the first character of the name: codes 1, 2, 13 and 4 pick
        // procedure, report, web panel and work panel, and any other code falls through to
        // transaction. For example, code 2 with name "xY" gives "x", then the report prefix, then
        // "Y".
        if (objectTypeCode == 1)
        {
            objectName = objectName.Insert(1, GXObject.GXObjectType.GXProcedure.Prefix);
        }
        else if (objectTypeCode == 2)
        {
            objectName = objectName.Insert(1, GXObject.GXObjectType.GXReport.Prefix);
        }
        else if (objectTypeCode == 13)
        {
            objectName = objectName.Insert(1, GXObject.GXObjectType.GXWebPanel.Prefix);
        }
        else if (objectTypeCode == 4)
        {
            objectName = objectName.Insert(1, GXObject.GXObjectType.GXWorkPanel.Prefix);
        }
        else
        {
            objectName = objectName.Insert(1, GXObject.GXObjectType.GXTransaction.Prefix);
        }
        callRule.m_objectToCallName = objectName;
        // The first token named the called object, so the remaining tokens are the parameters.
        callTokens.RemoveAt(0);
        if (callTokens.Count > 0)
        {
            // Wrapping the parameters in concat( and ) tokens makes ParseExpression read them as
            // one function call, whose Arguments become the parameters. If the result is not a
            // function expression, m_parameters stays null.
            FactArgument[] openArguments = new FactArgument[] { new FactSimpleArgument("'concat('"), new FactSimpleArgument("1") };
            Fact openToken = new Fact("t", openArguments);
            callTokens.Insert(0, openToken);
            FactArgument[] closeArguments = new FactArgument[] { new FactSimpleArgument("')'"), new FactSimpleArgument("4") };
            Fact closeToken = new Fact("t", closeArguments);
            callTokens.Add(closeToken);
            GXFunctionExpression expression = GXExpression.ParseExpression(callTokens, owner) as GXFunctionExpression;
            if (expression != null)
            {
                callRule.m_parameters = expression.Arguments.ToArray<GXExpression>();
            }
        }
        List<Fact> conditionTokens = new List<Fact>();
        foreach (FactArgument conditionArgument in ((FactListArgument) ((FactListArgument) a_i.Arguments[5]).Arguments[2]).Arguments)
        {
            conditionTokens.Add((Fact)conditionArgument);
        }
        // With no condition tokens, m_condition keeps whatever value it already had.
        if (conditionTokens.Count > 0)
        {
            callRule.m_condition = GXExpression.ParseExpression(conditionTokens, owner);
        }
    }

    public override Fact ToFact()
    {
        // Returns the stored source fact; the fields are not used to rebuild it.
        return this.m_innerFact;
    }
    }
}
