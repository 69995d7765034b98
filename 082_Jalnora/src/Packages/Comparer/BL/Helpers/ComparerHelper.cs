/*
 * Sets HasDifferences when any cancelable event reaches its handler and marks that event canceled.
 * Nothing here ever resets the flag.
 */
using System.ComponentModel;
using Jalnora.Common.Helpers.Structure.Comparer;
using Jalnora.Common.Helpers.Tree;

namespace Jalnora.Packages.Comparer.BL.Helpers
{
	internal class ComparerHelper
	{
		public bool HasDifferences
		{
			get;
			private set;
		}

		public void OnEventHappened<TEventArgs>(object sender, TEventArgs e)
			where TEventArgs : CancelEventArgs
		{
			this.HasDifferences = true;
			e.Cancel = true;
		}
	}
}
