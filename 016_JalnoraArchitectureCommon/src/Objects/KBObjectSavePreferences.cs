using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	public class KBObjectSavePreferences : SavePreferences
	{
        public KBObjectSavePreferences() { }

        /// <summary>
        /// Copies the three flags declared here; the base constructor is relied on for the rest of
        /// the inherited settings.
        /// </summary>
        public KBObjectSavePreferences(KBObjectSavePreferences source)
            : base(source)
        {
            ForceSaveDefaultParts = source.ForceSaveDefaultParts;
            SkipValidation = source.SkipValidation;
            SkipChecksum = source.SkipChecksum;
        }

        public bool ForceSaveDefaultParts { get; set; }

        public bool SkipValidation { get; set; }

        public bool SkipChecksum { get; set; }

        /// <summary>
        /// Get savepreferences that force the save of default parts. This is used to make sure defaults are saved
        /// during upgrades. After the upgrade is complete, this option should no longer be set as it is 
        /// detrimental to performance.
        /// </summary>
        public static KBObjectSavePreferences ForcedSaveDefaultParts
        {
            get
            {
                // Returns a new instance on each read, so a caller changing the result never
                // affects other callers.
                return new KBObjectSavePreferences() { ForceSaveDefaultParts = true };
            }
        }

        public static KBObjectSavePreferences ForcedSave
        {
            get
            {
                // ForceSave is inherited from SavePreferences; the other flags stay false.
                return new KBObjectSavePreferences() { ForceSave = true };
            }
        }
	}
}
