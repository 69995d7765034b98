/*
 * Builds a message rule from a parsed Fact by reading fixed argument positions: order, level,
 * events, message text and an optional condition. The source fact is kept, and ToFact hands it
 * back as it is.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Debugx.SpcParser;

namespace CaldaTro.Debugx.ObjectModel.Rules
{
    public class GXMessageRule : GXRule
    {
        private GXExpression m_messageText;

        public GXMessageRule(GXObject owner)
            : base(owner)
        {
        }

        public GXExpression MessageText
        {
            get { return m_messageText; }
            set { m_messageText = value; }
        }

        public static GXMessageRule FromFact(Fact a_i, GXObject owner)
        {
            GXMessageRule rule = new GXMessageRule(owner);
            rule.m_innerFact = a_i;
            FromFactInternal(rule, a_i, owner);
            return rule;
        }

        private static void FromFactInternal(GXMessageRule messageRule, Fact a_i, GXObject owner)
        {
            // Arguments[0] and [1] hold numbers as text, and int.Parse throws on anything
            // non-numeric.
            int ruleOrder = int.Parse(((FactSimpleArgument)a_i.Arguments[0]).Value);
            messageRule.m_order = ruleOrder;
            int junctionLevel = int.Parse(((FactSimpleArgument)a_i.Arguments[1]).Value);
            // When the owner has no level under that number, the rule's level stays unset.
            if (owner.Levels.ContainsKey(junctionLevel))
                messageRule.m_level = owner.Levels[junctionLevel];

            // Arguments[4] lists event names, matched to SpcRuleEvent ignoring case; names that do
            // not match are skipped by the empty catch.
            FactListArgument ruleEvents = (FactListArgument)a_i.Arguments[4];
            foreach (FactArgument item in ruleEvents.Arguments)
            {
                string eventName = ((FactSimpleArgument)item).Value;
                try
                {
                    messageRule.m_events.Add((GXRuleEvent)(GXRule.SpcRuleEvent)Enum.Parse(typeof(GXRule.SpcRuleEvent), eventName, true));
                }
                catch (ArgumentException)
                {
                }
            }
            List<Fact> messageTextFacts = new List<Fact>();
            // The message text sits at Arguments[5], then its element [1], then that list's first
            // fact, then that fact's argument [1]; every item must be a Fact.
            foreach (FactArgument item in ((FactListArgument)((Fact)((FactListArgument)((FactListArgument)a_i.Arguments[5]).Arguments[1]).Arguments[0]).Arguments[1]).Arguments)
            {
                messageTextFacts.Add((Fact)item);
            }
            messageRule.m_messageText = GXExpression.ParseExpression(messageTextFacts, owner);

            List<Fact> ifFacts = new List<Fact>();
            foreach (FactArgument item in ((FactListArgument)((FactListArgument)a_i.Arguments[5]).Arguments[2]).Arguments)
            {
                ifFacts.Add((Fact)item);
            }
            // An empty list at Arguments[5][2] leaves the condition unset.
            if (ifFacts.Count > 0)
                messageRule.m_condition = GXExpression.ParseExpression(ifFacts, owner);
        }

        public override Fact ToFact()
        {
            // Returns the fact the rule was built from, not one rebuilt from the current property
            // values.
            return m_innerFact;
        }
    }
}
