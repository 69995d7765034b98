/*
 * Filter that matches diagram elements for the Transaction object class with the given transaction
 * id.
 */
using Nevron.Utility;
using Jalnora.Architecture.Common.Objects;
using Nevron.Dom;
using Nevron.Diagram;

namespace Jalnora.Packages.Diagram.Shapes.Filters
{
	public class TransactionIdFilter : KbObjectIdFilter
	{
		public TransactionIdFilter(int transactionId)
			: base(CaldaTro.Common.ObjClass.Transaction, transactionId)
		{
    	}
	}
}
