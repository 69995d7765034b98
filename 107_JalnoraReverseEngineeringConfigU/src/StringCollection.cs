using System.Collections;

namespace Jalnora.ReverseEngineering.Config.Util
{
	/// <summary>
	/// A list of strings (the keys of the nodes a tree has loaded).
	/// </summary>
	public class StringCollection
	{
		private ArrayList values = new ArrayList();

		public void Add(string value)
		{
			values.Add(value);
		}

		public bool Contains(string value)
		{
			return values.Contains(value);
		}

		public void Clear()
		{
			values.Clear();
		}
	}
}
