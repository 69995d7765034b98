/*
 * Holds one composite format string that joins two values with a hyphen.
 */
namespace Jalnora.Packages.KnowledgeManager.Conversion
{
	internal static class ConversionConstants
	{
		#region [ Constants ]
		public const string OBJECT_REFERENCE = "{0}-{1}";
		#endregion
	}
}
