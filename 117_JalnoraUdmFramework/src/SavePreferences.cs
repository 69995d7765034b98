/*
 * Carries the settings one save is made with: versioning, forcing, comments, header id,
 * cross-reference and parent-model updates, and header or non-design writes.
 */
namespace Jalnora.Udm.Framework
{
	public class SavePreferences
	{
		/// <summary>
		/// Creates a new version with empty comments and updates cross references; ForceSave,
		/// UpdateParentModels and HeaderId stay false or zero.
		/// </summary>
		public SavePreferences()
		{
			CreateNewVersion = true;
			SaveComments = "";
			UpdateCrossReference = true;
            AllowUpdateHeader = false;
            AllowSaveInNoDesign = false;
		}

        /// <summary>
        /// Copies all eight settings, so the copy can change alone; a null source throws
        /// NullReferenceException.
        /// </summary>
        public SavePreferences(SavePreferences source)
        {
            CreateNewVersion = source.CreateNewVersion;
            ForceSave = source.ForceSave;
            SaveComments = source.SaveComments;
            HeaderId = source.HeaderId;
            UpdateCrossReference = source.UpdateCrossReference;
            UpdateParentModels = source.UpdateParentModels;
            AllowUpdateHeader = source.AllowUpdateHeader;
            AllowSaveInNoDesign = source.AllowSaveInNoDesign;
        }

        public int HeaderId
        {
            get;
            set;
        }
        public bool AllowSaveInNoDesign
        {
            get;
            set;
        }
		public bool CreateNewVersion
		{
			get;
			set;
		}

		public bool ForceSave
		{
			get;
			set;
		}

		public string SaveComments
		{
			get;
			set;
		}

		public bool UpdateCrossReference
		{
			get;
			set;
		}

		public bool UpdateParentModels
		{
			get;
			set;
		}
        public bool AllowUpdateHeader
        {
            get;
            set;
        }
    }
}
