/*
 * Represents a property access on an object. The property name is the text of its member
 * expression, and visitors go to VisitProperty.
 */
using Jalnora.Architecture.Language.Parser.Objects;

namespace CaldaTro.Common.AST
{
	public class ObjectPropertyNode : ObjectPEMNode
	{
		internal ObjectPropertyNode(IParserObjectPEM p)
			: base(p)
		{
		}

		public override void Visit<T>(T parm, IAbstractNodeVisitor<T> v)
		{
			v.VisitProperty(parm, this);
		}


		public string PropertyName
		{
			get
			{
				return Expression.Text;
			}
		}
	}
}
