/*
 * Options for installing a library: whether to skip import or model update, whether to prompt
 * before importing, and which platforms' samples to include.
 */
namespace CaldaTro.Common.Services
{
    public class LibraryInstallationOptions
   	{

        public bool IgnoreImport { get; set; }
        public bool IgnoreModelUpdate { get; set; }
		public Platforms IncludeSamples { get; set;} 
		public bool PromptUserIfContinueWithImport { get; set; }


		/// <summary>
		/// All (3) equals Web | SD, and SmartDevices is another name for SD.
		/// </summary>
		public enum Platforms
		{
            None = 0,
			Web = 1,
			SD = 2,
			All= 3,
			SmartDevices = SD,
        }
    }
}
