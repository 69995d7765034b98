namespace GxChart
{
	using System;
	using System.Collections;
	using System.IO;

	/// <summary>
	/// Deletes the temporary chart images the web service writes, once they are old enough that the
	/// page showing them has fetched them.
	/// </summary>
	public class ImageCollector
	{
		private static readonly TimeSpan Lifetime = TimeSpan.FromMinutes(10);
		private static Queue files = new Queue();

		/// <summary>
		/// Queues a new file and deletes the queued files written more than ten minutes ago.
		/// </summary>
		public static void AddToGC(string fileName)
		{
			lock (files)
			{
				DateTime now = DateTime.Now;
				while (files.Count > 0 && now - (DateTime)((DictionaryEntry)files.Peek()).Key > Lifetime)
				{
					string old = (string)((DictionaryEntry)files.Dequeue()).Value;
					try { File.Delete(old); }
					catch (IOException) { }
					catch (UnauthorizedAccessException) { }
				}
				files.Enqueue(new DictionaryEntry(now, fileName));
			}
		}
	}
}
