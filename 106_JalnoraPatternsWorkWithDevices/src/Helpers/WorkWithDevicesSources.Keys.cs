using Jalnora.Specifier.Helper;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	/// <summary>
	/// The keys of the output data a panel's serialization is handed (the platform it is written
	/// for, the model it is read in), as the metadata's output data names them.
	/// </summary>
	public partial class WorkWithDevicesSources
	{
		public const string KEY_TARGET_PLATFORM = MetadataOutputDataConstant.TARGET_PLATFORM;
		public const string KEY_KB_MODEL = MetadataOutputDataConstant.MODEL;
	}
}
