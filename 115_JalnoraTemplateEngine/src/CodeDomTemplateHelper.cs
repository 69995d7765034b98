/*
 * Offers shared CodeDom expressions and small helpers that add imports, method calls, variable
 * declarations, assignments and fields to a code tree. Every helper appends to the end of the
 * given collection, so generated statements appear in the order of the calls.
 */
using System.CodeDom;

namespace Jalnora.TemplateEngine
{
	/// <summary>
	/// Short forms of the CodeDom statements the template generator writes.
	/// </summary>
	public static class CodeDomTemplateHelper
	{
		/// <summary>
		/// These readonly instances are shared, so the same expression object is placed into every
		/// tree that uses it.
		/// </summary>
		public static readonly CodeThisReferenceExpression thisexp = new CodeThisReferenceExpression();
		public static readonly CodePrimitiveExpression nullexp = new CodePrimitiveExpression(null);
		public static readonly CodePrimitiveExpression trueexp = new CodePrimitiveExpression(true);
		public static readonly CodePrimitiveExpression falseexp = new CodePrimitiveExpression(false);

		/// <summary>
		/// No arguments.
		/// </summary>
		public static readonly CodeExpression[] nothingexp = new CodeExpression[0];

		public static void AddImports(CodeNamespace codeNamespace, string[] namespaces)
		{
			foreach (string name in namespaces)
				codeNamespace.Imports.Add(new CodeNamespaceImport(name));
		}

		/// <summary>
		/// Forwards to the statement-collection overload with the method's Statements, so both
		/// overloads append the same call statement.
		/// </summary>
		public static void InvokeMethod(CodeMemberMethod method, CodeExpression target, string methodName, params CodeExpression[] arguments)
		{
			InvokeMethod(method.Statements, target, methodName, arguments);
		}

		public static void InvokeMethod(CodeStatementCollection statements, CodeExpression target, string methodName, params CodeExpression[] arguments)
		{
			statements.Add(new CodeExpressionStatement(new CodeMethodInvokeExpression(target, methodName, arguments)));
		}

		/// <summary>
		/// Despite the name, the declaration is appended after the existing statements. A null
		/// initExpression yields a declaration without an initializer.
		/// </summary>
		public static void InsertVariableDeclaration(CodeMemberMethod method, string type, string name, CodeExpression initExpression)
		{
			CodeVariableDeclarationStatement declaration = new CodeVariableDeclarationStatement(type, name);
			if (initExpression != null)
				declaration.InitExpression = initExpression;
			method.Statements.Add(declaration);
		}

		public static void InsertAssign(CodeMemberMethod method, CodeExpression left, CodeExpression right)
		{
			method.Statements.Add(new CodeAssignStatement(left, right));
		}

		public static void InsertField(CodeTypeDeclaration type, string fieldType, string name, MemberAttributes attributes, CodeExpression initExpression)
		{
			CodeMemberField field = new CodeMemberField(fieldType, name);
			// The attributes given replace the field's defaults entirely instead of being combined
			// with them.
			field.Attributes = attributes;
			if (initExpression != null)
				field.InitExpression = initExpression;
			type.Members.Add(field);
		}

		public static CodeStatement[] CodeStamentCollectionToArray(CodeStatementCollection statements)
		{
			// Copies into a new array sized to Count, so later changes to the collection do not
			// affect the returned array.
			CodeStatement[] array = new CodeStatement[statements.Count];
			statements.CopyTo(array, 0);
			return array;
		}
	}
}
