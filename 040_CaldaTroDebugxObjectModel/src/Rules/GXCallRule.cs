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
        // The source fact is kept so ToFact can return it unchanged.
        g.m_innerFact = a_i;
        return g;
    }

    private static void FromFactInternal(GXCallRule callRule, Fact a_i, GXObject owner)
    {
        int num = int.Parse(((FactSimpleArgument) a_i.Arguments[0]).Value);
        callRule.m_order = num;
        int key = int.Parse(((FactSimpleArgument) a_i.Arguments[1]).Value);
        // An unknown level key leaves m_level unset instead of failing.
        if (owner.Levels.ContainsKey(key))
        {
            callRule.m_level = owner.Levels[key];
        }
        FactListArgument argument = (FactListArgument) a_i.Arguments[4];
        foreach (FactArgument argument2 in argument.Arguments)
        {
            string text1 = ((FactSimpleArgument) argument2).Value;
            try
            {
                // Event names are matched ignoring case. A name that is not a SpcRuleEvent member
                // throws ArgumentException and is skipped, so unknown events are dropped and the
                // rule is still built.
                GXRuleEvent item = (GXRuleEvent) (GXRule.SpcRuleEvent) Enum.Parse(typeof(GXRule.SpcRuleEvent), text1, true);
                callRule.m_events.Add(item);
            }
            catch (ArgumentException)
            {
            }
        }
        List<Fact> list = new List<Fact>();
        foreach (FactArgument argument3 in ((FactListArgument) ((Fact) ((FactListArgument) ((FactListArgument) ((FactListArgument) a_i.Arguments[5]).Arguments[1]).Arguments[0]).Arguments[1]).Arguments[0]).Arguments)
        {
            list.Add((Fact)argument3);
        }
        int number = Util.ToNumber(((FactSimpleArgument) ((Fact) list[0].Arguments[0]).Arguments[0]).Value);
        string str2 = ((FactSimpleArgument) ((Fact) list[0].Arguments[0]).Arguments[1]).Value;
        if (number == 1)
        {
            // The type prefix goes after the first character of the name, so that character stays
            // first. Codes 1, 2, 13 and 4 pick procedure, report, web panel and work panel. Any
            // other code, including an unknown one, falls back to the transaction prefix.
            str2 = str2.Insert(1, GXObject.GXObjectType.GXProcedure.Prefix);
        }
        else if (number == 2)
        {
            str2 = str2.Insert(1, GXObject.GXObjectType.GXReport.Prefix);
        }
        else if (number == 13)
        {
            str2 = str2.Insert(1, GXObject.GXObjectType.GXWebPanel.Prefix);
        }
        else if (number == 4)
        {
            str2 = str2.Insert(1, GXObject.GXObjectType.GXWorkPanel.Prefix);
        }
        else
        {
            str2 = str2.Insert(1, GXObject.GXObjectType.GXTransaction.Prefix);
        }
        callRule.m_objectToCallName = str2;
        // The first token carries only the object type and name. Removing it leaves just the
        // parameter tokens.
        list.RemoveAt(0);
        if (list.Count > 0)
        {
            // Any tokens after the object name are the call parameters. They are wrapped as
            // concat( ... ) so the expression parser returns a function expression whose arguments
            // are those parameters.
            FactArgument[] objArray1 = new FactArgument[] { new FactSimpleArgument("'concat('"), new FactSimpleArgument("1") };
            Fact item = new Fact("t", objArray1);
            list.Insert(0, item);
            FactArgument[] objArray2 = new FactArgument[] { new FactSimpleArgument("')'"), new FactSimpleArgument("4") };
            Fact fact2 = new Fact("t", objArray2);
            list.Add(fact2);
            GXFunctionExpression expression = GXExpression.ParseExpression(list, owner) as GXFunctionExpression;
            if (expression != null)
            {
                callRule.m_parameters = expression.Arguments.ToArray<GXExpression>();
            }
        }
        List<Fact> list2 = new List<Fact>();
        foreach (FactArgument argument4 in ((FactListArgument) ((FactListArgument) a_i.Arguments[5]).Arguments[2]).Arguments)
        {
            list2.Add((Fact)argument4);
        }
        // The condition is optional. With an empty list, m_condition is not set.
        if (list2.Count > 0)
        {
            callRule.m_condition = GXExpression.ParseExpression(list2, owner);
        }
    }

    public override Fact ToFact()
    {
        return this.m_innerFact;
    }
    }
}
