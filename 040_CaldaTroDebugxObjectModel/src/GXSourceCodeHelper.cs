/*
 * Builds source-code lines and statements for one owner object, so callers can assemble code
 * without naming the owner each time. Each statement method passes the helper's owner to the
 * matching nested GXCodeStatement type and returns the result as the base type. The line methods
 * stamp position data on a new line. The overloads that take a group copy its column, row and
 * number, and the sub-line overloads add a sub-line number after the basic fields are set. Paired
 * statements such as If and EndIf are separate objects, and nothing here checks that they match.
 */
namespace CaldaTro.Debugx.ObjectModel
{
    public sealed class GXSourceCodeHelper
    {
        /// <summary>
        /// Set once by the constructor and passed to each statement built here; lines instead take
        /// their object as an argument.
        /// </summary>
        private GXObject m_owner;
        public GXSourceCodeHelper(GXObject owner)
        {
            m_owner = owner;
        }
        /// <summary>
        /// Fills each field from the arguments as given, with no range checks.
        /// </summary>
        public GXSourceCodeLine SourceCodeLine(GXObject @object, int column, int row, int groupNumber, int lineNumber, GXCodeStatement statement)
        {
            GXSourceCodeLine line = new GXSourceCodeLine(@object);
            line.Column = column;
            line.Row = row;
            line.GroupNumber = groupNumber;
            line.LineNumber = lineNumber;
            line.Statement = statement;
            return line;
        }
        public GXSourceCodeLine SourceCodeLine(GXObject @object, GXSourceCodeGroup sourceCodeGroup, int lineNumber, GXCodeStatement statement)
        {
            // Uses the group's Column, Row and Number as the line's position and group number, so
            // a group at column 2, row 5, number 3 gives a line with those three values.
            return SourceCodeLine(@object, sourceCodeGroup.Column, sourceCodeGroup.Row, sourceCodeGroup.Number, lineNumber, statement);
        }
        /// <summary>
        /// Builds the basic line first and then sets SubLineNumber, so both kinds of line share one
        /// field-filling path.
        /// </summary>
        public GXSourceCodeLine SourceCodeLine(GXObject @object, int column, int row, int groupNumber, int lineNumber, int subLineNumber, GXCodeStatement statement)
        {
            GXSourceCodeLine line = SourceCodeLine(@object, column, row, groupNumber, lineNumber, statement);
            line.SubLineNumber = subLineNumber;
            return line;
        }
        /// <summary>
        /// Group form of the sub-line overload; it reads position from the group and delegates to
        /// the six-integer version.
        /// </summary>
        public GXSourceCodeLine SourceCodeLine(GXObject @object, GXSourceCodeGroup sourceCodeGroup, int lineNumber, int subLineNumber, GXCodeStatement statement)
        {
            return SourceCodeLine(@object, sourceCodeGroup.Column, sourceCodeGroup.Row, sourceCodeGroup.Number, lineNumber, subLineNumber, statement);
        }
        public GXCodeStatement AssignVariable(GXVariable variable, GXExpression expressionToAssign)
        {
            return new GXCodeStatement.AssignVariable(m_owner, variable, expressionToAssign);
        }
        /// <summary>
        /// Passes Gx_x and Gx_y through unchanged, alongside the value to assign.
        /// </summary>
        public GXCodeStatement AssignVariable(GXVariable variable, GXExpression Gx_x, GXExpression Gx_y, GXExpression expressionToAssign)
        {
            return new GXCodeStatement.AssignVariable(m_owner, variable, Gx_x, Gx_y, expressionToAssign);
        }
        public GXCodeStatement AssignAttribute(GXAttribute attribute, GXExpression expressionToAssign)
        {
            return new GXCodeStatement.AssignAttribute(m_owner, attribute, expressionToAssign);
        }
        /// <summary>
        /// The property is named by a string, and nothing here checks that it exists.
        /// </summary>
        public GXCodeStatement AssignVariableProperty(GXVariable variable, string property, GXExpression expressionToAssign)
        {
            return new GXCodeStatement.AssignVariableProperty(m_owner, variable, property, expressionToAssign);
        }
        public GXCodeStatement AssignAttributeProperty(GXAttribute attribute, string property, GXExpression expressionToAssign)
        {
            return new GXCodeStatement.AssignAttributeProperty(m_owner, attribute, property, expressionToAssign);
        }
        public GXCodeStatement VariableMethodCall(GXVariable variable, string method)
        {
            return new GXCodeStatement.VariableMethodCall(m_owner, variable, method);
        }
        /// <summary>
        /// The params array lets callers list argument expressions directly; the overload without
        /// parameters uses a separate constructor.
        /// </summary>
        public GXCodeStatement VariableMethodCall(GXVariable variable, string method, params GXExpression[] parameters)
        {
            return new GXCodeStatement.VariableMethodCall(m_owner, variable, method, parameters);
        }
        public GXCodeStatement AttributeMethodCall(GXAttribute attribute, string method)
        {
            return new GXCodeStatement.AttributeMethodCall(m_owner, attribute, method);
        }
        /// <summary>
        /// A call with no arguments forwards a null array, not an empty one, to the statement.
        /// </summary>
        public GXCodeStatement Call(GXObject objectToCall)
        {
            return Call(objectToCall, null);
        }
        public GXCodeStatement Call(GXObject objectToCall, GXExpression[] parameters)
        {
            return new GXCodeStatement.Call(m_owner, objectToCall, parameters);
        }
        public GXCodeStatement Commit()
        {
            return new GXCodeStatement.Commit(m_owner);
        }
        public GXCodeStatement Delete()
        {
            return new GXCodeStatement.Delete(m_owner);
        }
        public GXCodeStatement DoWhile(GXExpression condition)
        {
            return new GXCodeStatement.DoWhile(m_owner, condition);
        }
        /// <summary>
        /// A subroutine is referred to by name only, not by a Sub statement object, so the name
        /// must match the one given to Sub.
        /// </summary>
        public GXCodeStatement Do(string subroutineName)
        {
            return new GXCodeStatement.Do(m_owner, subroutineName);
        }
        public GXCodeStatement EndDo()
        {
            return new GXCodeStatement.EndDo(m_owner);
        }
        /// <summary>
        /// DoCase, Case, Otherwise and EndCase are independent statements, and their order in the
        /// output comes entirely from the caller.
        /// </summary>
        public GXCodeStatement DoCase()
        {
            return new GXCodeStatement.DoCase(m_owner);
        }
        public GXCodeStatement Case(GXExpression condition)
        {
            return new GXCodeStatement.Case(m_owner, condition);
        }
        public GXCodeStatement Otherwise()
        {
            return new GXCodeStatement.Otherwise(m_owner);
        }
        public GXCodeStatement EndCase()
        {
            return new GXCodeStatement.EndCase(m_owner);
        }
        public GXCodeStatement Exit()
        {
            return new GXCodeStatement.Exit(m_owner);
        }
        public GXCodeStatement EndFor()
        {
            return new GXCodeStatement.EndFor(m_owner);
        }
        public GXCodeStatement If(GXExpression condition)
        {
            return new GXCodeStatement.If(m_owner, condition);
        }
        public GXCodeStatement Else()
        {
            return new GXCodeStatement.Else(m_owner);
        }
        public GXCodeStatement EndIf()
        {
            return new GXCodeStatement.EndIf(m_owner);
        }
        /// <summary>
        /// Event comes in three forms: a predefined event from GXObjectEvents, a user event by
        /// name, or a user event by name with a shortcut key.
        /// </summary>
        public GXCodeStatement Event(GXObjectEvents availableEvent)
        {
            return new GXCodeStatement.Event(m_owner, availableEvent);
        }
        public GXCodeStatement Event(string userEvent)
        {
            return new GXCodeStatement.Event(m_owner, userEvent);
        }
        public GXCodeStatement Event(string userEvent, int shortcutKey)
        {
            return new GXCodeStatement.Event(m_owner, userEvent, shortcutKey);
        }
        public GXCodeStatement EndEvent()
        {
            return new GXCodeStatement.EndEvent(m_owner);
        }
        public GXCodeStatement Load()
        {
            return new GXCodeStatement.Load(m_owner);
        }
        public GXCodeStatement Level(GXAttribute attribute)
        {
            return new GXCodeStatement.Level(m_owner, attribute);
        }
        public GXCodeStatement Message(GXExpression messageText)
        {
            return new GXCodeStatement.Message(m_owner, messageText);
        }
        /// <summary>
        /// The options are passed straight through; the overload without them uses a separate
        /// constructor.
        /// </summary>
        public GXCodeStatement Message(GXExpression messageText, GXCodeStatement.Message.MessageOptions options)
        {
            return new GXCodeStatement.Message(m_owner, messageText, options);
        }
        public GXCodeStatement Refresh()
        {
            return new GXCodeStatement.Refresh(m_owner);
        }
        /// <summary>
        /// The keep flag is passed straight through; the parameterless overload uses a separate
        /// constructor.
        /// </summary>
        public GXCodeStatement Refresh(bool keep)
        {
            return new GXCodeStatement.Refresh(m_owner, keep);
        }
        public GXCodeStatement Return()
        {
            return new GXCodeStatement.Return(m_owner);
        }
        public GXCodeStatement Rollback()
        {
            return new GXCodeStatement.Rollback(m_owner);
        }
        /// <summary>
        /// This method and the language-specific code methods below embed raw text as given,
        /// without parsing it.
        /// </summary>
        public GXCodeStatement SQLCode(string code)
        {
            return new GXCodeStatement.SQLCode(m_owner, code);
        }
        public GXCodeStatement Sub(string subroutineName)
        {
            return new GXCodeStatement.Sub(m_owner, subroutineName);
        }
        public GXCodeStatement EndSub()
        {
            return new GXCodeStatement.EndSub(m_owner);
        }
        public GXCodeStatement CSharpCode(string code)
        {
            return new GXCodeStatement.CSharpCode(m_owner, code);
        }
        public GXCodeStatement VisualBasicCode(string code)
        {
            return new GXCodeStatement.VisualBasicCode(m_owner, code);
        }
        public GXCodeStatement JavaCode(string code)
        {
            return new GXCodeStatement.JavaCode(m_owner, code);
        }
        public GXCodeStatement VisualFoxProCode(string code)
        {
            return new GXCodeStatement.VisualFoxProCode(m_owner, code);
        }
    }
}
