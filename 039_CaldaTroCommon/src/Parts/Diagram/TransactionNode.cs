/*
 * Adds a diagram node for a KB transaction object, whose Type is always ObjClass.Transaction.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Types;

namespace CaldaTro.Common.Parts.Diagram
{
	[Serializable]
	public class TransactionNode : KBObjectNode
	{

		public TransactionNode() { }

		public TransactionNode(Guid id) : base(id) { }

		public override Guid Type
		{
			get { return ObjClass.Transaction; }
		}

	}
}
