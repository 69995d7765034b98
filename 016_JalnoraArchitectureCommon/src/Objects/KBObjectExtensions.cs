namespace Jalnora.Architecture.Common.Objects
{
	public static class KBObjectExtensions
	{
		/// <summary>
		/// Uses ReferenceEquals so an overloaded == on KBObject cannot change the result; it works
		/// on a null receiver.
		/// </summary>
		public static bool IsNull(this KBObject obj)
		{
			return ReferenceEquals(obj, null);
		}
	}
}
