using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	/// <summary>
	/// A KB model on one side of the comparer (its properties and parts are compared).
	/// </summary>
	public class ComparerModelItem : IComparerItem
	{
		public ComparerModelItem(KBModel model, string displayText)
		{
			Model = model;
			DisplayText = displayText;
		}

		public KBModel Model { get; private set; }

		public string LabelText { get { return Model.Name; } }

		public string DisplayText { get; private set; }
	}
}
