/*
 * Turns a set of ExpressionType flags into a readable list of conflicting expression kinds, using
 * localized names from Messages in a fixed order.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Language;
using Jalnora.Common.Language.Resources;

namespace Jalnora.Common.Language.Parser.Resolvers
{
    internal class MessageResolver
    {
        public static string ConflictTypeNames(ExpressionType exps)
        {
            List<string> names = new List<string>();
            if ((exps & ExpressionType.Attribute) != 0)
                names.Add(Messages.ConflictingExpressionAttribute);
            if ((exps & ExpressionType.Domain) != 0)
                names.Add(Messages.ConflictingExpressionDomain);
            if ((exps & ExpressionType.Control) != 0)
                names.Add(Messages.ConflictingExpressionControl);
            if ((exps & ExpressionType.Variable) != 0)
                names.Add(Messages.ConflictingExpressionVariable);
            // The Constant flag is reported with the reserved-word text.
            if ((exps & ExpressionType.Constant) != 0)
                names.Add(Messages.ConflictingExpressionReservedWord);
            if ((exps & ExpressionType.Exception) != 0)
                names.Add(Messages.ConflictingExpressionExceptionName);
            if ((exps & ExpressionType.Procedure) != 0)
                names.Add(Messages.ConflictingExpressionCallableObject);
            if ((exps & ExpressionType.Array) != 0)
                names.Add(Messages.ConflictingExpressionArray);
            if ((exps & ExpressionType.Image) != 0)
                names.Add(Messages.ConflictingExpressionImage);
            if ((exps & ExpressionType.Type) != 0)
                names.Add(Messages.ConflictingExpressionDatatype);

            // Joins the names as a natural-language list: ListItemSeparator goes between the items
            // before the last, and ListItemAndExpression goes before the last one. For Attribute,
            // Domain and Control the loop emits the first two with one separator, then the
            // connector and the third. A single flag gives just its name, and no matching flags
            // leave str null.
            string str = null;
            for (int i = 0; i < names.Count - 1; i++)
            {
                if (i > 0)
                    str += Messages.ListItemSeparator;
                str += names[i];
            }
            if (names.Count > 0)
            {
                if (names.Count > 1)
                    str += Messages.ListItemAndExpression;
                str += names[names.Count - 1];
            }
            return str;
        }
    }
}
