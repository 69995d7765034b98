using System.Collections;

namespace Jalnora.ReverseEngineering.Data.Runtime
{
	/// <summary>
	/// The listeners registered with DBEventsHandler, in the order they were added.
	/// </summary>
	public class DBListenerCollection : CollectionBase
	{
		public void Add(IDBListener listener)
		{
			List.Add(listener);
		}

		public void Remove(IDBListener listener)
		{
			List.Remove(listener);
		}
	}
}
