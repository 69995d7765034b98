/*
 * Creates one style sheet per node kind (Transaction, Table and Module) the first time each is
 * read, and caches it in this instance. Each sheet has a vertical gradient fill from white to a
 * kind-specific color. The constant names are the values shapes such as ModuleShape assign to
 * StyleSheetName.
 */
using System.Drawing;
using Nevron.Diagram;
using Nevron.GraphicsCore;

namespace Jalnora.Packages.Diagram.Shapes
{
	internal class NodeStyles
	{
		public const string TransactionStyleName = "Transaction";
		public const string TableStyleName = "Table";
		public const string ModuleStyleName = "Module";
		
		NStyleSheet m_Transaction;
		public NStyleSheet Transaction
		{
			get
			{
				// The sheet is built on first read and the cache belongs to the instance, so two
				// NodeStyles objects produce separate sheets. No locking guards creation.
				if (m_Transaction == null)
				{
					m_Transaction = new NStyleSheet(TransactionStyleName);
					NGradientFillStyle trxFill = new NGradientFillStyle(GradientStyle.Vertical, GradientVariant.Variant1, Color.White, Color.FromArgb (204, 255, 153));
					NStyle.SetFillStyle(m_Transaction, trxFill);
				}
				return m_Transaction;
			}
		}
		NStyleSheet m_Table;
		public NStyleSheet Table
		{
			get
			{
				if (m_Table == null)
				{
					m_Table = new NStyleSheet(TableStyleName);
					NGradientFillStyle tblFill = new NGradientFillStyle(GradientStyle.Vertical, GradientVariant.Variant1, Color.White, Color.FromArgb (211, 220, 239));
					NStyle.SetFillStyle(m_Table, tblFill);
				}
				return m_Table;
			}
		}
		NStyleSheet m_Module;
		public NStyleSheet Module
		{
			get
			{
				if (m_Module == null)
				{
					m_Module = new NStyleSheet(ModuleStyleName);
					NGradientFillStyle tblFill = new NGradientFillStyle(GradientStyle.Vertical, GradientVariant.Variant1, Color.White, Color.FromArgb (242, 242, 150));
					NStyle.SetFillStyle(m_Module, tblFill);
				}
				return m_Module;
			}
		}
		public NodeStyles()
		{
			
		}
	}
}
