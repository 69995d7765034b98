/*
 * Creates assignment nodes for the parser, either as bare Assignment data or as BLAssignment
 * objects exposed through IParserAssignment. The overloads that take Assignment data wrap it and
 * return null when it is missing, and one of them also attaches a parent. The three-part overload
 * fills an empty BLAssignment with parts converted by the shared FactoryManager.Factory.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Common.Language.Parser.Factories
{
	/// <summary>
	/// Class AssignmentFactory. Concrete objects factories for business language.
	/// </summary>
	internal class AssignmentFactory : IParserAssignmentFactory
	{
		/// <summary>
		/// Constructor AssignmentFactory.
		/// </summary>
		public AssignmentFactory()
		{
		}

		#region IParserAssignmentFactory Members

		public Assignment CreateAssignmentData()
		{
			return new Assignment();
		}
		public IParserAssignment CreateAssignmentByData(ObjectBase ob)
		{
			// The as cast turns any object that is not an Assignment into null, so a wrong type
			// gives a null result instead of a cast exception.
			return CreateAssignment(ob as Assignment);
		}

		public IParserAssignment CreateAssignment()
		{
			return new Jalnora.Common.Language.Parser.Objects.BLAssignment();
		}

		public IParserAssignment CreateAssignment(Assignment assignment)
		{
			if (assignment == null)
				return null;
			return new Jalnora.Common.Language.Parser.Objects.BLAssignment(assignment);
		}

		public IParserAssignment CreateAssignment(Assignment assignment, IParserObjectBase goParent)
		{
			if (assignment == null)
				return null;
			Common.Language.Parser.Objects.BLAssignment bl = new Jalnora.Common.Language.Parser.Objects.BLAssignment(assignment);
			// The parent is set after construction, so the node is linked to a parent only when
			// this overload is used.
			bl.Parent = goParent;
			return bl;
		}

		public IParserAssignment CreateAssignment(ObjectBase target, ObjectBase Oper, ObjectBase expression)
		{
			IParserAssignment assignment = new Common.Language.Parser.Objects.BLAssignment();
			// The target, operator and expression are each passed as-is to the shared factory, so
			// what a null part yields depends on that factory.
			assignment.Target = FactoryManager.Factory.CreateObject(target);
			assignment.OperatorSymbol = FactoryManager.Factory.CreateObject(Oper);
			assignment.Expression = FactoryManager.Factory.CreateObject(expression);
			return assignment;
		}
		#endregion
	}
}
