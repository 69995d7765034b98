/*
 * Points the packages catalog at a cache file by setting a static path; a null FilePath fails,
 * while an empty string is accepted.
 */
using Jalnora.Architecture.Common.Packages;
using Microsoft.Build.Utilities;

namespace Elderen.MsBuild.Tasks
{
    public class SetCatalog : global::Microsoft.Build.Utilities.Task
    {
		private string m_FilePath;

		public string FilePath
		{
			set
			{
				m_FilePath = value;
			}
			get
			{
				return m_FilePath;
			}
		}

		public override bool Execute()
        {
            if(this.FilePath == null) return false;
            PackagesCatalog.CacheFilePath = this.FilePath ;
            return true;
        }
	}
}
