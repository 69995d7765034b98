using System.Collections;

namespace Jalnora.ReverseEngineering.Wizard
{
	/// <summary>
	/// The pages of a wizard (or the pages a plugin adds), in step order.
	/// </summary>
	public class WizardPageCollection : CollectionBase
	{
		public void Add(WizardPage page)
		{
			List.Add(page);
		}

		public void AddRange(WizardPageCollection pages)
		{
			foreach (WizardPage page in pages)
				List.Add(page);
		}

		public void Insert(int index, WizardPage page)
		{
			List.Insert(index, page);
		}

		public int IndexOf(WizardPage page)
		{
			return List.IndexOf(page);
		}

		public WizardPage this[int index]
		{
			get { return (WizardPage)List[index]; }
		}
	}
}
