namespace CaldaTro.Common.AST
{
	/// <summary>
	/// Visits the nodes of a rule or event tree, one method per kind of node; parm is passed along
	/// unchanged.
	/// </summary>
	public interface IAbstractNodeVisitor<T>
	{
		void VisitAbstract(T parm, AbstractNode node);
		void VisitArithmeticOperation(T parm, ArithmeticOperationNode node);
		void VisitAttribute(T parm, AttributeNameNode node);
		void VisitDate(T parm, DateConstantNode node);
		void VisitFunction(T parm, FunctionNode node);
		void VisitLogicOperator(T parm, LogicOperationNode node);
		void VisitNumber(T parm, NumberNode node);
		void VisitMethod(T parm, ObjectMethodNode node);
		void VisitProperty(T parm, ObjectPropertyNode node);
		void VisitString(T parm, StringConstantNode node);
		void VisitVariable(T parm, VariableNameNode node);
	}
}
