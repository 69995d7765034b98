using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Framework.Selection;

namespace Jalnora.FrameworkDE.Selection
{
	/// <summary>
	/// Pairs a selection container with the document it belongs to; the two are set independently
	/// and either may be null.
	/// </summary>
	public class SelectionContext
	{
		private ISelectionContainer container;
		private KBObject document; // The Document of that container, maybe diferent that the container.Context of the container


		public ISelectionContainer Container
		{
			get { return container; }
			set { container = value; }
		}

		public KBObject Document
		{
			get { return document; }
			set { document = value;	}
		}
	}
}
