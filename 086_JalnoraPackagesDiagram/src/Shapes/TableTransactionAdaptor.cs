using System.Windows.Forms;
using Nevron.Diagram;

namespace Jalnora.Packages.Diagram.Shapes
{
	/// <summary>
	/// Accepts dragged tables and transactions, as the table and the transaction adaptors do.
	/// </summary>
	public class TableTransactionAdaptor : NDrawingDataObjectAdaptor
	{
		private readonly TableAdaptor tableAdaptor = new TableAdaptor();
		private readonly TransactionAdaptor transactionAdaptor = new TransactionAdaptor();

		public override bool CanAdapt(IDataObject dataObject)
		{
			return tableAdaptor.CanAdapt(dataObject) || transactionAdaptor.CanAdapt(dataObject);
		}
	}
}
