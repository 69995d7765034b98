namespace Jalnora.Common.Helpers.Cache
{
	/// <summary>
	/// A cached object source: Reset and ResetAll drop entries so the next Get retrieves them
	/// again.
	/// </summary>
	public interface ICachedAccess<Key, Value> : IObjectSource<Key, Value>
	{
		/// <summary>
		/// Resets the cache of the specified Key.
		/// The next time the Get is called, it's going to call the Retrieve method.
		/// </summary>
		/// <param name="key"></param>
		void Reset(Key key);

		/// <summary>
		/// Removes all the cachedItems.
		/// The next time the Get is called, it's going to call the Retrieve method.
		/// </summary>
		void ResetAll();
	}

	/// <summary>
	/// Get returns false and a null or default value when the source has nothing for the key.
	/// </summary>
	public interface IObjectSource<Key, Value>
	{
		/// <summary>
		/// If it hasn't been cached, calls to Retrieve. Otherwise, returns the cached value.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <returns>If there is no value to be retrieved from the source, returns null</returns>
		bool Get(Key key, out Value value);
	}
}
