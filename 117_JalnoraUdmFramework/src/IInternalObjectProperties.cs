namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// Interface to get stored properties without deserializating completely an object.
	/// </summary>
	public interface IInternalObjectProperties
	{
        /// <summary>
        /// Returns false when the value is not stored; storedValue is then not meaningful.
        /// </summary>
        bool GetStoredObjectValue<T>(EntityKey key, string propName, out T storedValue);
    }
}
