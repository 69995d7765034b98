/*
 * Holds the switches for one explore-and-export run as plain auto-properties. Both constructors
 * set the same defaults, and the second one only takes the output level from an ImportOptions.
 */
using System.Diagnostics;

namespace Jalnora.Architecture.Common.Services
{
    public class ExploreExportOptions
    {
        public ExploreExportOptions()
        {
            this.ReusableItems = true;
            this.OutputLevel = TraceLevel.Info;
            this.SkipDependencyValidation = false;
            this.ExploreRefsDeps = false;
        }

        /// <summary>
        /// Only OutputLevel comes from the import options. Settings stays null and
        /// ThrowExceptionOnFailure stays false, as with the parameterless constructor.
        /// </summary>
        public ExploreExportOptions(ImportOptions options)
        {
            this.ReusableItems = true;
            this.OutputLevel = options.OutputLevel;
            this.SkipDependencyValidation = false;
            this.ExploreRefsDeps = false;
        }

        public bool ReusableItems
        {
            get;
            set;
        }

        public ExportSettings Settings
        {
            get;
            set;
        }

        public TraceLevel OutputLevel
        {
            get;
            set;
        }

        public bool SkipDependencyValidation
        {
            get;
            set;
        }

        public bool ExploreRefsDeps
        {
            get;
            set;
        }

        public bool ThrowExceptionOnFailure { get; set; }

        /// <summary>
        /// Builds a fresh instance on every read, so changing one result never affects the next.
        /// </summary>
        public static ExploreExportOptions Default { get { return new ExploreExportOptions(); } }
    }
}
