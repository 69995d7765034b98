/*
 * A typed collection of BrowseableEdit controls built on CollectionBase; Add takes a
 * BrowseableEdit and the indexer casts stored items back to BrowseableEdit.
 */
using System.Collections;
using System.Windows.Forms;

namespace Jalnora.ReverseEngineering.Controls
{
	/// <summary>
	/// Summary description for BrowseableEditCollection.
	/// </summary>
	public class BrowseableEditCollection : System.Collections.CollectionBase
	{
		public void Add(BrowseableEdit control)
		{
			this.List.Add(control);
		}

		public BrowseableEdit this[int index]
		{
			get {return (BrowseableEdit)this.List[index];}
			set {this.List[index] = value;}
		}

	}
}
