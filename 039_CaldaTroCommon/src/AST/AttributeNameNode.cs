/*
 * Represents an attribute name and resolves it from its text against the part's object. The
 * resolved attribute and its custom type become the node's type, and visitors go to
 * VisitAttribute.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Language.Parser.Objects;

namespace CaldaTro.Common.AST
{
	public class AttributeNameNode : ASTNode<IParserAttributeName>, ITypedASTNode
	{
		internal AttributeNameNode(IParserAttributeName p)
			: base(p)
		{
		}

		bool ITypedASTNode.TryGetType(out ElderenType type)
		{
			type = null;

			// The attribute is looked up again on every access. If nothing is found, the method
			// returns false with type null.
			Attribute att = Attribute;
			if (att != null)
			{
				type = ElderenType.Create(att, att.CustomType);
				return true;
			}

			return false;
		}

		public Attribute Attribute
		{
			get
			{
				Attribute att;

				// The lookup's return value is not checked, and whatever att holds afterwards is
				// returned.
				ASTNodesHelpers.TryGetAttribute(Part.KBObject, this.Text, out att);
				return att;				
			}
		}


		public override void Visit<T>(T parm, IAbstractNodeVisitor<T> v)
		{
			v.VisitAttribute(parm, this);
		}
	}
}
