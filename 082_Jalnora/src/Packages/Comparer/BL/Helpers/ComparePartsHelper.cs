namespace Jalnora.Packages.Comparer.BL.Helpers
{
	/// <summary>
	/// Helpers of the part comparison: two parts without an XML form are compared by their checksums.
	/// </summary>
	internal static class ComparePartsHelper
	{
		public static bool ByteArraysEqual(byte[] left, byte[] right)
		{
			if (left == null || right == null)
				return left == right;
			if (left.Length != right.Length)
				return false;
			for (int i = 0; i < left.Length; i++)
			{
				if (left[i] != right[i])
					return false;
			}
			return true;
		}
	}
}
