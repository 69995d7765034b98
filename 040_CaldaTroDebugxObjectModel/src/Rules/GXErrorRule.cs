/*
 * Represents an error rule read from an error_i fact. FromFact only keeps the fact, and ToFact
 * hands back that same fact, so a loaded rule is written out exactly as it was read.
 * FromFactInternal holds the full parse into order, level, events, error text or automatic
 * message, and condition, and those fields are filled only when it runs.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Debugx.SpcParser;

namespace CaldaTro.Debugx.ObjectModel.Rules
{
    public class GXErrorRule : GXRule
    {
        private GXExpression m_errorText;
        private bool m_isGXAutoRule;
        private FactArgument m_GXErrorMessage;


        public GXErrorRule(GXObject owner)
            : base(owner)
        {}

        public GXExpression ErrorText
        {
            get { return m_errorText; }
            set { m_errorText = value; }
        }

        public bool IsGXAutoRule
        {
            get { return m_isGXAutoRule; }
            set { m_isGXAutoRule = value; }
        }

        public FactArgument ErrorMessage
        {
            get { return m_GXErrorMessage; }
            set { m_GXErrorMessage = value; }
        }

        /// <summary>
        /// ErrorText, IsGXAutoRule and ErrorMessage stay at their defaults here, since no arguments
        /// are parsed.
        /// </summary>
        public static GXErrorRule FromFact(Fact error_i, GXObject owner)
        {
            GXErrorRule errorRule = new GXErrorRule(owner);

            errorRule.m_innerFact = error_i;

            return errorRule;
        }

        private static void FromFactInternal(GXErrorRule errorRule,Fact error_i, GXObject owner)
        {
            int order = int.Parse(((FactSimpleArgument)error_i.Arguments[0]).Value);
            errorRule.m_order = order;

			// An argument 3 equal to 0 marks an automatic rule and any other number marks a user
			// rule; non-numeric text throws FormatException.
			errorRule.m_isGXAutoRule = (int.Parse(((FactSimpleArgument)error_i.Arguments[3]).Value) != 0) ? false : true;

            int levelNumber = int.Parse(((FactSimpleArgument)error_i.Arguments[1]).Value);
            // A level number the owner lacks leaves the rule's level unset instead of failing.
            if (owner.Levels.ContainsKey(levelNumber))
                errorRule.m_level = owner.Levels[levelNumber];

            FactListArgument events_l = (FactListArgument)error_i.Arguments[4];
            string eventName;
            foreach (FactArgument argument in events_l.Arguments)
            {
                eventName = ((FactSimpleArgument)argument).Value;
                // Event names are matched to enum members ignoring case, and names that do not
                // parse are skipped.
                try {
                    errorRule.m_events.Add((GXRuleEvent)(SpcRuleEvent)System.Enum.Parse(typeof(SpcRuleEvent), eventName, true));
                }
                catch(System.ArgumentException){}
            }

            
            //sexta tiene los errores 
            List<Fact> expressionTokens = new List<Fact>();
            if (!errorRule.IsGXAutoRule)
            {
                // For user rules, the error tokens sit in the second argument of the fact found at
                // element 0 of list element 1 inside argument 5.
                foreach (Fact f in ((FactListArgument)((Fact)((FactListArgument)((FactListArgument)error_i.Arguments[5]).Arguments[1]).Arguments[0]).Arguments[1]).Arguments)
                {
                    expressionTokens.Add(f);
                }
                errorRule.m_errorText = GXExpression.ParseExpression(expressionTokens, owner);
            }
            else
            {
                //es GXAutoRules
                errorRule.m_GXErrorMessage = ((FactListArgument)((FactListArgument)error_i.Arguments[5]).Arguments[1]).Arguments[0];
            }


            expressionTokens = new List<Fact>();
            foreach (Fact f in ((FactListArgument)((FactListArgument)error_i.Arguments[5]).Arguments[2]).Arguments)
            {
                expressionTokens.Add(f);
            }
            // The condition is set only when element 2 holds tokens; an empty list leaves the base
            // value in place.
            if (expressionTokens.Count > 0)
                errorRule.m_condition = GXExpression.ParseExpression(expressionTokens, owner);
        }

        /// <summary>
        /// Changes made through ErrorText or the other setters are not reflected in this output.
        /// </summary>
        public override Fact ToFact()
        {
            return m_innerFact;
        }
    }
}
